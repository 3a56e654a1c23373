// Replacement for the source control client's visibility values.
namespace com.ibm.team.scm.common
{
    public sealed class VisibilityData
    {
        public static readonly VisibilityData PUBLIC_SCOPE = new VisibilityData("Public");

        private readonly string name;

        private VisibilityData(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
