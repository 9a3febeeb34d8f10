// Stand-in for the maker's JFTUtility keyboard hook. Mono on Linux cannot install a system
// keyboard hook, so this one only records whether it is set.
namespace JFTUtility
{
    public class Hook
    {
        private static readonly Hook instance = new Hook();

        public bool IsSet { get; private set; }

        public static Hook Instance()
        {
            return instance;
        }

        public void SetHook()
        {
            IsSet = true;
        }

        public void UnHook()
        {
            IsSet = false;
        }
    }
}
