namespace BusinessObjects.Enterprise.Lib.Properties
{
    public class FlagHelper
    {
        #region Builds,Removes and Checks Flags

        /// <summary>
        /// Sets the specified flag on the existing flag value.
        /// </summary>
        /// <param name="existingFlag"></param>
        /// <param name="newFlag"></param>
        /// <returns></returns>
        public static int setFlag(int existingFlag, int newFlag)
        {
            return existingFlag | newFlag;
        }

        /// <summary>
        /// Removes the specified remove flag on the exustiung flags value
        /// </summary>
        /// <param name="existingFlag"></param>
        /// <param name="removeFlag"></param>
        /// <returns></returns>
        public static int unsetFlag(int existingFlag, int removeFlag)
        {
            return existingFlag & ~removeFlag;
        }

        /// <summary>
        /// Tests if the check flag exists in the flags value.
        /// </summary>
        /// <param name="existingFlag"> </param>
        /// <param name="checkFlag"></param>
        /// <returns></returns>
        public static bool isFlagSet(int existingFlag, int checkFlag)
        {
            // Any shared bit counts, not all: 0b0110 against 0b0011 gives true. A zero checkFlag
            // always gives false.
            int t = existingFlag & checkFlag;
            
            if (t == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// On test Property Bag data, compare the mask and excluded mask to
        /// associated property values.
        /// </summary>
        /// <param name="includeMask"></param>
        /// <param name="excludeMask"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        public static bool isPropertyExcluded(int includeMask, int excludeMask, int flags)
        {
            // Excluded when any exclude bit is in flags or no include bit is; a mask equal to
            // DEFAULT_MASK skips its test. With exclude 0x4 and include 0x1, neither DEFAULT_MASK,
            // flags 0x5 is excluded and 0x1 kept.
            return
                (excludeMask != IBagPacker_Fields.DEFAULT_MASK && isFlagSet(flags, excludeMask))
                || (includeMask != IBagPacker_Fields.DEFAULT_MASK && !isFlagSet(flags,includeMask));
        }


        #endregion
    }
}
