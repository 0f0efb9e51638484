// Stand-in for Microsoft.Practices.Unity.Utility.Guard of Unity 2/3, which Unity 5 lacks:
// only the checks the project calls.
using System;

namespace Microsoft.Practices.Unity.Utility
{
    public static class Guard
    {
        public static void ArgumentNotNull(object argumentValue, string argumentName)
        {
            if (argumentValue == null) throw new ArgumentNullException(argumentName);
        }

        public static void ArgumentNotNullOrEmpty(string argumentValue, string argumentName)
        {
            ArgumentNotNull(argumentValue, argumentName);
            if (argumentValue.Length == 0) throw new ArgumentException("The provided string argument must not be empty.", argumentName);
        }
    }
}
