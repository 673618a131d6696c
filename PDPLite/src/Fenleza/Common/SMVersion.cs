/*
 * A Smart Machines version number such as "3.5.0": the text given, shown in the log and by SM3.Version.
 */
namespace Fenleza.Common
{
    public class SMVersion
    {
        private string _No;

        public SMVersion(string ANo)
        {
            _No = ANo;
        }

        public string Description { get { return _No; } }

        public static explicit operator string(SMVersion AVersion)
        {
            return AVersion._No;
        }
    }
}
