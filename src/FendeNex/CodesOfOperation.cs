/*
 * Numeric operation codes for device messages: GET_SETTING asks for one setting, PROV_SETTING
 * carries the answer, SET_SETTINGS writes settings, and ACK or NACK accept or reject a request.
 */
namespace FendeNex
{
    internal class CodesOfOperation
    {
        public const int ACK = 1;
        public const int NACK = 2;
        public const int SYN = 3;

        public const int FILE_CONTROL_BLOCK = 4;
        public const int ERASE_APP_AREA = 5;
        public const int WRITE_PAGE = 6;
        public const int GOTO_APPLICATION = 7;

        public const int GET_SETTING = 8;
        public const int PROV_SETTING = 9;
        public const int SET_SETTINGS = 10;

        public const int DEBUG_MESSAGE = 65534;
    }
}
