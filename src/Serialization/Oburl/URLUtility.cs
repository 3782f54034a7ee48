/*
 * Groups three static readonly integer version constants in one struct, read without an instance.
 */
namespace BusinessObjects.Enterprise.Ras21 
{
    public struct IRASConnection_Fields 
	{
        public static readonly int VERSION_9_5 = 950;
        public static readonly int VERSION_9 = 900;
        public static readonly int VERSION_8_5 = 850;
    }
}
