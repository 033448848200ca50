/*
 * Declares an empty type that has only a default constructor and no data.
 */
namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public class Hole
            {
                public Hole()
                {
                }
            }
        }
    }
}
