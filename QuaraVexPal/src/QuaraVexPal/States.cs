/*
 * Names three states as string constants.
 */
namespace QuaraVexPal
{
    public class States
    {
        public const string Rajasthan="Rajasthan";
        public const string UP="UP";
        public const string Bihar="Bihar";

        /// <summary>
        /// This is an instance field, so each States object builds its own array in declared order.
        /// </summary>
        public string[] All = { Rajasthan, UP, Bihar };
    }
}
