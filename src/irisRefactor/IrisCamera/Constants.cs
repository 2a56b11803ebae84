/*
 * Gathers numeric codes shared by the camera and smart-card libraries and this application: error
 * results, eye and mode selectors, sound, display and indicator IDs, card settings and sizes. Most
 * values are const ints, but the first groups are static uint fields, so they can be reassigned at
 * run time and cannot serve as case labels. Error codes with the high bit set are written as hex
 * minus 2^32 so that they fit a signed int. IrisCodeListMgr uses IRISCODE_SIZE for its template
 * buffers and RECOGNITION_HD to read back a Hamming distance.
 */
using System;

namespace irisRefactor.IrisCamera
{
    /// <summary>
    /// Holds only static members, so callers read the values through the type name without creating
    /// an instance.
    /// </summary>
    public  class Constants
    {
        /// <summary>
        /// These are uint because the error values exceed int.MaxValue; int and uint are compared
        /// as long, so an int holding the same bits compares unequal. For example (int)0x80020001
        /// is -2147352575, not 2147614721.
        /// </summary>
        public static uint IAIRISTEMPLATE_ERROR_NONE = 0x00000000;
        public static uint IAIRISTEMPLATE_ERROR_PARAMETER = 0x80020001;

        // iaSmartCard5.dll error codes
        public static uint IASMARTCARD_ERROR_NONE = 0x00000000;
        /// <summary>
        /// After 0x80100009 the next code is 0x80100010, so 0x8010000A to 0x8010000F are unused and
        /// a code cannot be found by adding an index to a base value.
        /// </summary>
        public static uint IASMARTCARD_ERROR_PARAMETER = 0x80100001;
        public static uint IASMARTCARD_ERROR_KEYS = 0x80100002;
        public static uint IASMARTCARD_ERROR_COM = 0x80100003;
        public static uint IASMARTCARD_ERROR_OPEN = 0x80100004;
        public static uint IASMARTCARD_ERROR_CLOSE = 0x80100005;
        public static uint IASMARTCARD_ERROR_UNKNOWN = 0x80100006;
        public static uint IASMARTCARD_ERROR_LOAD_PROC = 0x80100007;
        public static uint IASMARTCARD_ERROR_LOAD_LIBRARY = 0x80100008;
        public static uint IASMARTCARD_ERROR_WRONG_DATA = 0x80100009;
        public static uint IASMARTCARD_ERROR_MEMORY = 0x80100010;
        public static uint IASMARTCARD_ERROR_ENCRYPT = 0x80100011;
        public static uint IASMARTCARD_ERROR_DECRYPT = 0x80100012;
        public static uint IASMARTCARD_ERROR_PORT_OPEN = 0x80100013;
        public static uint IASMARTCARD_ERROR_PORT_CLOSE = 0x80100014;
        public static uint IASMARTCARD_ERROR_PORT_CLEAR = 0x80100015;
        public static uint IASMARTCARD_ERROR_TIMEOUT = 0x80100016;
        public static uint IASMARTCARD_ERROR_READ_DATA = 0x80100017;
        public static uint IASMARTCARD_ERROR_WRITE_DATA = 0x80100018;
        public static uint IASMARTCARD_ERROR_CLEAR_DATA = 0x80100019;
        public static uint IASMARTCARD_ERROR_CARD_NOT_EXIST = 0x80100020;
        public static uint IASMARTCARD_ERROR_CARD_ACCESS = 0x80100021;
        public static uint IASMARTCARD_ERROR_RESPONSE = 0x80100022;
        public static uint IASMARTCARD_ERROR_INVALID_CARD = 0x80100023;
        public static uint IASMARTCARD_ERROR_OFFSET = 0x80100024;
        public static uint IASMARTCARD_ERROR_WRONG_KEY = 0x80100025;


        public static uint GSC_IRIS_TAG = 0x60;
        public static uint GSC_TYPE_IRIS = 3;
        public static uint GSC_ALGORITHM_IRIDIAN = 4;
        public static uint GSC_CARD_ID_TAG = 0x23;
        public static uint GSC_EYE_RIGHT = 3;
        public static uint GSC_EYE_LEFT = 4;

        public static uint GSC_IRISCODE_HEADER_SIZE = 7;
        public static uint CARD_ID_SIZE = 20;
        /// <summary>
        /// Static fields are initialised in textual order, so CARD_ID_SIZE must stay above this
        /// line to give 2 + 20 = 22; if it were moved below, it would still read 0 here and give 2.
        /// </summary>
        public static uint GSC_CARD_ID_CONTAINER_SIZE = (2 + CARD_ID_SIZE);

        public static uint MAX_HID_DATA_SIZE = 1880;

        public static int FORMAT_IA_EAC = 0;
        public static int FORMAT_GSC_IS_NO_CRYPTO = 1;
        public static int FORMAT_GSC_IS_AES = 2;
        public static int FORMAT_GSC_IS_DES = 3;
        public static int FORMAT_GSC_IS_DES3 = 4;

        /// <summary>
        /// 0x84000010 is a uint literal larger than int.MaxValue, and a direct (int) cast of that
        /// constant does not compile because constant expressions are checked; subtracting 2^32
        /// first yields a long in range with the same 32-bit pattern.
        /// </summary>
        public const int IC_SDKERR_FAKE_EYE = (int)(0x84000010 - 0x100000000); // (int)0x84000010 -2080374768
        public const int IC_SDKERR_TIMEOUT = (int)(0x84000009 - 0x100000000); // (int)0x84000009  -2080374775
        public const int IC_SDKERR_LICENSE = (int)(0x84000008 - 0x100000000); // (int)0x84000008 -2080374776
        public const int IC_SDKERR_IMPVERSION = (int)(0x84000007 - 0x100000000); // (int)0x84000007 -2080374777
        public const int IC_SDKERR_PARAMETER = (int)(0x84000006 - 0x100000000); // (int)0x84000006 -2080374778
        public const int IC_SDKERR_FAILURE = (int)(0x84000005 - 0x100000000); // (int)0x84000005 -2080374779
        public const int IC_SDKERR_AUTH = (int)(0x84000004 - 0x100000000); // (int)0x84000004 -2080374780
        public const int IC_SDKERR_SOCKET = (int)(0x84000003 - 0x100000000); // (int)0x84000003 -2080374781
        public const int IC_SDKERR_CLOSE = (int)(0x84000002 - 0x100000000); // (int)0x84000002 -2080374782
        public const int IC_SDKERR_OPEN = (int)(0x84000001 - 0x100000000); // (int)0x84000001 -2080374783

        /// <summary>
        /// A plain negative decimal that lies outside the 0x84000000 series above.
        /// </summary>
        public const int IC_ERROR_ICAM_RETURN = -1000007;


        /// <summary>
        /// Zero is the success value in every error series here, so IC_SDKERR_NONE,
        /// IAIRIS_ERROR_NONE and the two uint NONE codes are all equal as numbers.
        /// </summary>
        public const int IC_SDKERR_NONE = 0x00000000; // (int)0x00000000            0

        public const int IC_IRIS_BAD_IMAGE = (int)(0x80010003 - 0x100000000);

        public const int IAIRIS_ERROR_NONE = 0x00000000; // (int)(0x00000000);
        public const int IAIRIS_ERROR_OPEN = (int)(0x80010001 - 0x100000000); // (int)(0x80010001);
        public const int IAIRIS_ERROR_PARAMETER = (int)(0x80010002 - 0x100000000); // (int)(0x80010002);
        /// <summary>
        /// Takes the value of IC_IRIS_BAD_IMAGE, 0x80010003, which fills the gap between OPEN and
        /// LICENSE in the 0x80010001 to 0x80010004 series.
        /// </summary>
        public const int IAIRIS_ERROR_BAD_IMAGE = IC_IRIS_BAD_IMAGE;
        public const int IAIRIS_ERROR_LICENSE = (int)(0x80010004 - 0x100000000); // (int)(0x80010004);

        /// <summary>
        /// 0x84000011 and 0x84000012 continue the IC_SDKERR series after FAKE_EYE at 0x84000010.
        /// </summary>
        public const int IC_ERROR_WIEGAND_OUT_DISABLED = (int)(0x84000011 - 0x100000000);//smart wiegand insertion

        public const int IC_ERROR_RELAY_ALREADY_TURNED_ON = (int)(0x84000012 - 0x100000000);//smart wiegand insertion

        // Product Version (Firmware & iCAM SDK)
        public const int IS_ERROR_LOW_ICAM_VERSION = (int)(0x84000014 - 0x100000000);
        // Firmware Upgrade Failure
        public const int IS_ERROR_UPGRADE_FAILED = (int)(0x84000015 - 0x100000000);
        // Firmware upgrade is not required.
        public const int IS_ERROR_UPGRADE_NOT_REQUIRED = (int)(0x84000018 - 0x100000000);
        // old Iris data files are not supported.
        public const int IS_ERROR_OBSOLETE_DAT_FILES = (int)(0x84000017 - 0x100000000);
        // iCAM register is already opened.
        public const int IS_ERROR_ALREADY_OPEN = (int)(0x84000016 - 0x100000000);


        /// <summary>
        /// Eye Index
        /// </summary>
        public const int EYE_RIGHT = 1;
        /// <summary>
        /// EYE_*, IS_IRIS_* and RIGHT_IRIS_MODE/LEFT_IRIS_MODE all use 1 for right and 2 for left,
        /// whereas the LeftRight output of MatchOneEye uses 2 for right and 1 for left and does not
        /// use these constants.
        /// </summary>
        public const int EYE_LEFT = 2;
        public const int EYE_BOTH = 3;
        /// <summary>
        /// EYE_EITHER is 4 while EYE_EITHER_MODE further down is 7; they belong to different series
        /// and are not interchangeable.
        /// </summary>
        public const int EYE_EITHER = 4;

        /// <summary>
        /// Iris Mode
        /// </summary>
        public const int IS_IRIS_RIGHT = 1;
        public const int IS_IRIS_LEFT = 2;
        public const int IS_IRIS_BOTH = 3;
        public const int IS_IRIS_EITHER = 4;

        public const int IS_ILLUM_RIGHT = 1;
        public const int IS_ILLUM_LEFT = 2;
        public const int IS_ILLUM_BOTH = 3;
        /// <summary>
        /// FUSION takes the value 4, which the eye series above use for "either".
        /// </summary>
        public const int IS_ILLUM_FUSION = 4;

        /// <summary>
        /// Detect Face Range
        /// </summary>
        public const int IS_RNG_NEAR_RANGE = 1;
        public const int IS_RNG_OPERATING_RANGE = 2;
        public const int IS_RNG_FAR_RANGE = 3;
        /// <summary>
        /// Ordered near, operating, far and out of range from 1 to 4; no range value is 0.
        /// </summary>
        public const int IS_RNG_OUT_OF_RANGE = 4;

        /// <summary>
        /// Action Mode
        /// </summary>
        public const int IS_ENROLLMENT = 0x00000001;
        public const int IS_RECOGNITION = 0x00000002;

        /// <summary>
        /// Eye Image Format
        /// </summary>
        public const int IS_FI_480X640 = 0x00000001;
        public const int IS_FI_240X320 = 0x00000002;
        /// <summary>
        /// Numbered 1 to 3 from the largest image to the smallest, and 0 is not a format.
        /// </summary>
        public const int IS_FI_120X160 = 0x00000003;

        /// <summary>
        /// External Interface ID
        /// </summary>
        public const int IS_EIF_SMART_CARD = 1;
        public const int IS_EIF_WIEGNAD_IN = 2;
        public const int IS_EIF_WIEGAND_OUT = 3;
        public const int IS_EIF_SERIAL_INTF = 4;
        public const int IS_EIF_GPI1 = 5;
        public const int IS_EIF_GPI2 = 6;
        public const int IS_EIF_GPO1 = 7;
        /// <summary>
        /// Eight interface IDs from 1 to 8, with no zero value.
        /// </summary>
        public const int IS_EIF_GPO2 = 8;

        /// <summary>
        /// Sound ID
        /// </summary>
        public const int IS_SND_NONE = 0;
        public const int IS_SND_CAMERA_SHUTTER = 1;
        public const int IS_SND_MOVE_FORWARD = 2;
        public const int IS_SND_MOVE_BACKWARD = 3;
        public const int IS_SND_CENTER_EYES_IN_MIRROR = 4;
        public const int IS_SND_IDENTIFIED = 5;
        public const int IS_SND_NOT_IDENTIFY = 6;
        public const int IS_SND_VERIFIED = 7;
        public const int IS_SND_NOT_VERIFY = 8;
        public const int IS_SND_PRESENT_CARD = 9;
        public const int IS_SND_FINISH_IRIS_CAPTURE = 10;
        public const int IS_SND_OPERATION_BEEP = 11;
        /// <summary>
        /// NONE is 0 and the sounds run from 1 to 12 without gaps.
        /// </summary>
        public const int IS_SND_OPERATION_SMART_BEEP = 12;

        /// <summary>
        /// VDF Message ID
        /// </summary>
        public const int IS_VFD_NONE = 0;
        public const int IS_VFD_INITIALIZING = 1;
        public const int IS_VFD_CONNECTING = 2;
        public const int IS_VFD_CONNEDTED = 3;
        public const int IS_VFD_LOOK_INTO_CAMERA = 4;
        public const int IS_VFD_IN_OPERATING_RANGE = 5;
        public const int IS_VFD_MOVE_CLOSER = 6;
        public const int IS_VFD_MOVE_BACK = 7;
        public const int IS_VFD_OUT_OF_RANGE = 8;
        public const int IS_VFD_TIMEOUT = 9;
        public const int IS_VFD_IDENTIFIED = 10;
        public const int IS_VFD_NOT_IDENTIFIED = 11;
        public const int IS_VFD_VERIFYED = 12;
        public const int IS_VFD_NOT_VERIFYED = 13;
        public const int IS_VFD_ACCESS_DENIED = 14;
        public const int IS_VFD_THANK_YOU = 15;
        public const int IS_VFD_ENTER_PIN = 16;
        /// <summary>
        /// 0 means no message, and 1 to 17 are contiguous.
        /// </summary>
        public const int IS_VFD_PRESENT_CARD = 17;

        /// <summary>
        /// Indicator ID
        /// </summary>
        public const int IS_IND_NONE = 0;
        public const int IS_IND_SUCCESS = 1;
        public const int IS_IND_FAILURE = 2;
        public const int IS_IND_BUSY = 3;
        public const int IS_IND_ERROR = 4;
        public const int IS_IND_TURN_ON = 5;
        public const int IS_IND_TURN_OFF = 6;

        /// <summary>
        /// Operation Status ID
        /// </summary>
        public const int IS_STAT_DISCONNECT_NETWORK = 1;
        public const int IS_STAT_COVER_CLOSED = 2;
        public const int IS_STAT_COVER_OPEN = 3;
        public const int IS_STAT_RANGE_INFORMATION = 4;
        /// <summary>
        /// The status IDs jump from 4 to 6, and no status uses 5.
        /// </summary>
        public const int IS_STAT_ICUPGRADE_STATUS = 6;

        /// <summary>
        /// Iris Operation Status 
        /// </summary>
        public const int IS_IRIS_STAT_NONE = 0;
        public const int IS_IRIS_STAT_FAKE = 1;
        /// <summary>
        /// This series uses 1 for fake and 2 for fail, while FAKE_IRIS near the end is 2, so the
        /// two series do not share meanings.
        /// </summary>
        public const int IS_IRIS_STAT_FAIL = 2;

        /// <summary>
        /// Face Audit Operation Status 
        /// </summary>
        public const int IS_FACE_AUDIT_OFF = 0;
        public const int IS_FACE_AUDIT_ON = 1;

        /// <summary>
        /// Smart Card
        /// </summary>
        public const int ISC_DETECTCARD_SUCCESS = 1;
        /// <summary>
        /// Detection gives 1 on success and 0 on timeout, but ISC_STAT_DISCONNECT is 2, so a
        /// nonzero test does not single out success.
        /// </summary>
        public const int ISC_DETECTCARD_TIMEOUT = 0;
        public const int ISC_STAT_DISCONNECT = 2;
        /// <summary>
        /// IrisCodeListMgr allocates IRISCODE_SIZE * 2 * count * 3 bytes per eye and copies each
        /// template into a slot of 1024 bytes, which is IRISCODE_SIZE * 2; for two people each eye
        /// buffer is 512 * 2 * 2 * 3 = 6144 bytes.
        /// </summary>
        public const int IRISCODE_SIZE = 512;

        public const string TITLE = "CSharp_Sample";

        //Smartcard template type
        public const int SC_TEMPLETE_RAW = 1;
        public const int SC_TEMPLETE_GSCIS = 2;

        //Smartcard library id
        public const int SC_ICLASS_LIB_ID = 1;
        public const int SC_SMART_ID_LIB_ID = 2;
        public const int SC_MIFARE_LIB_ID = 3;

        //Option to Mifare library
        public const int SC_MIFARE_OPTION = 80;

        //Smartcard wait interval 
        public const int SC_WAIT_INTERVAL = 10000;

        //Option to set HID support
        public const int SC_HID_OPTION = 13;

        //Option to set Smart ID support
        public const int SC_SMARD_ID_OPTION = 11;

        //Smartcard state
        public const int SC_STATE_IDLE = 0;
        public const int SC_STATE_WRITE = 1;
        public const int SC_STATE_READ = 2;
        public const int SC_STATE_OPEN = 3;
        public const int SC_STATE_VERIFY = 4;
        /// <summary>
        /// Idle is 0, so a default-initialised state field starts out idle.
        /// </summary>
        public const int SC_STATE_WAITFORCARD = 5;


        /// <summary>
        /// Passed to GetInformation in IrisCodeListMgr to read the Hamming distance of the last
        /// successful match into a float.
        /// </summary>
        public const int RECOGNITION_HD = 200;

        public const int ISC_CARDTYPE_HID_16K_2 = 1;
        public const int ISC_CARDTYPE_HID_16K_16 = 2;
        public const int ISC_CARDTYPE_DESFIRE = 3;
        public const int ISC_CARDTYPE_MIFARE_1K = 4;
        public const int ISC_CARDTYPE_MIFARE_4K = 5;

        public const int DEFAULT_IRIS_MODE = 0;
        public const int RIGHT_IRIS_MODE = 1;
        public const int LEFT_IRIS_MODE = 2;
        public const int BOTH_EYE_MODE = 3;
        public const int EITHER_EYE_MODE = 4;
        public const int RL_EYE_MODE = 5;
        public const int LR_EYE_MODE = 6;
        /// <summary>
        /// The mode series runs from 0 to 7; 5 and 6 are separate from BOTH_EYE_MODE (3), and 7 is
        /// separate from EITHER_EYE_MODE (4).
        /// </summary>
        public const int EYE_EITHER_MODE = 7;


        public const int LIVE_IMAGE_ON_MODE = 1;
        public const int LIVE_IMAGE_OFF_MODE = 0;
        /// <summary>
        /// It is negative, so it cannot clash with the 0 and 1 live-image modes beside it.
        /// </summary>
        public const int DB_FILE_NOT_FOUND = -2;

        public const int BAD_IRIS = 1;
        public const int FAKE_IRIS = 2;
        /// <summary>
        /// Image quality runs from 1 to 3 with no 0, so a zero-initialised int matches none of
        /// these values.
        /// </summary>
        public const int GOOD_IRIS = 3;

    }
}
