/*
 * Holds one set of camera control values as public fields with no behavior: integers for levels,
 * speeds and selected indexes, strings for modes and switches, and Boolean flags. The fields are
 * laid out in groups, most of which end with one or more Boolean ...Selection flags. The
 * constructor only sets starting values, and the class enforces no range or consistency rule on
 * any field.
 */
namespace Zalbevan.LanleTec
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    internal class ControlsData
    {
        /// <summary>
        /// Tracking group: seven ints, five strings and two flags.
        /// </summary>
        public int xCoord;
        public int yCoord;
        /// <summary>
        /// Like the other *SelectedValue ints, this is a plain int, and 0 is also its starting
        /// value, so a 0 cannot show whether it was ever set.
        /// </summary>
        public int trackingSelectedValue;
        public int gamma_tracking;
        public int hminError;
        public int vminError;
        public int zoomValue_tracking;
        public String trackingMode;
        public String vertTrack;
        public String autoZoom;
        public String trigReset;
        public String trackingType;
        public Boolean trackingSelection;
        public Boolean typeSelection;

        /// <summary>
        /// Pan, tilt and zoom group: three speed ints, two strings and three flags, with no range
        /// checks on the speeds.
        /// </summary>
        public int panSpeed;
        public int tiltSpeed;
        public int zoomSpeed;
        public String focusMode;
        public String speedControl;
        public Boolean ptzSelection;
        public Boolean ptzModeSelection;
        public Boolean presetSelection;

        /// <summary>
        /// Exposure group: fourteen ints, eight strings and two flags; a negative or oversized
        /// level is stored exactly as given.
        /// </summary>
        public int expCompLevel;
        public int shutterSpeed;
        public int gainLevel;
        public int irisLevel;
        public int brightLevel;
        public int aeResponse;
        public int shutterLimit;
        public int gainLimit;
        public int maxSpeed;
        public int minSpeed;
        public int gainPosition;
        public int shutterSpeedOverwrite;
        public int expSelectedValue;
        /// <summary>
        /// onOffValue is an int rather than a Boolean, so it can hold any integer, not only two
        /// states.
        /// </summary>
        public int onOffValue;
        public String expMode;
        public String expCompEn;
        public String slowShutterEn;
        public String highSensitivity;
        public String spotLight;
        public String backLight;
        public String gainPoint;
        public String shutterCtrlOverwrite;
        public Boolean expSelection;
        public Boolean expModeSelection;

        /// <summary>
        /// White balance group: three strings first, then fifteen ints, six of them with two-letter
        /// names, then three flags.
        /// </summary>
        public String wbMode;
        public String matrix;
        public String select;
        public int camRedGain;
        public int camBlueGain;
        public int colorTemp;
        public int BG;
        public int BR;
        public int GB;
        public int GR;
        public int RB;
        public int RG;
        public int wb_level;
        public int phase;
        public int wb_offset;
        public int speed;
        /// <summary>
        /// These two indexes sit beside the strings wbMode and select, but this class keeps no link
        /// between a string and its index.
        /// </summary>
        public int wbSelectedValue;
        public int selectSelectedValue;
        public Boolean wbSelection;
        public Boolean selectSelection;
        public Boolean wbModeSelection;

        /// <summary>
        /// Picture group: thirteen ints, eight strings and four flags, the most fields of any group
        /// here.
        /// </summary>
        public int saturation;
        public int highlightMask;
        public int hue;
        public int contrast;
        public int gamma;
        public int sharpness;
        public int threeDR;
        public int twoDR;
        public int NR;
        public int WDR;
        public int chromaSelectedValue;
        public int hlcSelectedValue;
        public int irSelectedValue;
        public String flip;
        public String irCutFilter;
        public String mirror;
        public String stabilizer;
        public String pic_effect;
        public String backlightComp;
        public String chromeSuppress;
        public String highComp;
        public Boolean chromaSelection;
        public Boolean highCompSelection;
        public Boolean irFilterSelection;
        public Boolean pictureModeSelection;

        /// <summary>
        /// Colour matrix group: gain and hue ints for six colours plus colourGain and huePhase,
        /// with a single flag and no string fields.
        /// </summary>
        public int blueGain;
        public int blueHue;
        public int cyanGain;
        public int cyanHue;
        public int greenGain;
        public int greenHue;
        public int magGain;
        public int magHue;
        public int redGain;
        public int redHue;
        public int yellowGain;
        public int yellowHue;
        public int colourGain;
        public int huePhase;
        public Boolean colourMatrixSelection;

        /// <summary>
        /// Brightness group; CompLevel is a String, while compSelectedValue and levelSelectedValue
        /// are ints.
        /// </summary>
        public int brightness;
        public int compSelectedValue;
        public int levelSelectedValue;
        public String videoEn;
        public String highRes;
        public String CompLevel;
        public String brightComp;
        public Boolean brightSelection;
        public Boolean levelSelection;
        public Boolean advancedModeSelection;
        /// <summary>
        /// Four string switches followed by their own externalModeSelection flag.
        /// </summary>
        public String aux;
        public String rainWiper;
        public String v12Out;
        public String defog;
        public Boolean externalModeSelection;

        /// <summary>
        /// Detail group: eight ints, four strings and three flags.
        /// </summary>
        public int crispening;
        public int detailLevel;
        public int highDetail;
        public int hvBalance;
        public int limit;
        public int superLow;
        public int bandwidthSelectedValue;
        public int balanceSelectedValue;
        public String bwBalance;
        public String bandwidth;
        public String detailMode;
        public String detail;
        public Boolean bandwidthSelection;
        public Boolean balanceSelection;
        public Boolean detailModeSelection;

        /// <summary>
        /// Gamma and black level group; blackLevel is an int, while blackLevelRange is a string.
        /// </summary>
        public int blkGamma;
        public int effect;
        public int lvl;
        public int offset;
        public int pattern;
        public int patternFine;
        public int gammaSelectedValue;
        public int rangeSelectedValue;
        public int blackLevel;
        public String blackLevelRange;
        public String settings;
        public String visEnhance;
        public Boolean settingsSelection;
        public Boolean rangeSelection;
        public Boolean gammaModeSelection;

        /// <summary>
        /// Assigns every field explicitly. For ints (0) and Booleans (false) this matches C#
        /// default field values, so only the string assignments change anything, replacing null
        /// with "". A newly added string field needs a line here to keep all strings non-null.
        /// </summary>
        public ControlsData()
        {
            xCoord = 0;
            yCoord = 0;
            trackingSelectedValue = 0;
            gamma_tracking = 0;
            hminError = 0;
            vminError = 0;
            zoomValue_tracking = 0;
            trackingMode = "";
            vertTrack = "";
            autoZoom = "";
            trigReset = "";
            trackingType = "";
            trackingSelection = false;
            typeSelection = false;

            panSpeed = 0;
            tiltSpeed = 0;
            zoomSpeed = 0;
            focusMode = "";
            speedControl = "";
            ptzSelection = false;
            ptzModeSelection = false;
            presetSelection = false;

            expCompLevel = 0;
            shutterSpeed = 0;
            gainLevel = 0;
            irisLevel = 0;
            brightLevel = 0;
            aeResponse = 0;
            shutterLimit = 0;
            gainLimit = 0;
            maxSpeed = 0;
            minSpeed = 0;
            gainPosition = 0;
            shutterSpeedOverwrite = 0;
            expSelectedValue = 0;
            onOffValue = 0;
            expMode = "";
            expCompEn = "";
            slowShutterEn = "";
            highSensitivity = "";
            spotLight = "";
            backLight = "";
            gainPoint = "";
            shutterCtrlOverwrite = "";
            expSelection = false;
            expModeSelection = false;

            wbMode = "";
            matrix = "";
            select = "";
            camRedGain = 0;
            camBlueGain = 0;
            colorTemp = 0;
            BG = 0;
            BR = 0;
            GB = 0;
            GR = 0;
            RB = 0;
            RG = 0;
            wb_level = 0;
            phase = 0;
            wb_offset = 0;
            speed = 0;
            wbSelectedValue = 0;
            selectSelectedValue = 0;
            wbSelection = false;
            selectSelection = false;
            wbModeSelection = false;

            saturation = 0;
            highlightMask = 0;
            hue = 0;
            contrast = 0;
            gamma = 0;
            sharpness = 0;
            threeDR = 0;
            twoDR = 0;
            NR = 0;
            WDR = 0;
            chromaSelectedValue = 0;
            hlcSelectedValue = 0;
            irSelectedValue = 0;
            flip = "";
            irCutFilter = "";
            mirror = "";
            stabilizer = "";
            pic_effect = "";
            backlightComp = "";
            chromeSuppress = "";
            highComp = "";
            chromaSelection = false;
            highCompSelection = false;
            irFilterSelection = false;
            pictureModeSelection = false;

            blueGain = 0;
            blueHue = 0;
            cyanGain = 0;
            cyanHue = 0;
            greenGain = 0;
            greenHue = 0;
            magGain = 0;
            magHue = 0;
            redGain = 0;
            redHue = 0;
            yellowGain = 0;
            yellowHue = 0;
            colourGain = 0;
            huePhase = 0;
            colourMatrixSelection = false;

            brightness = 0;
            compSelectedValue = 0;
            levelSelectedValue = 0;
            videoEn = "";
            highRes = "";
            // CompLevel starts as "" because it is a String, unlike the int fields on either side
            // of it.
            CompLevel = "";
            brightComp = "";
            brightSelection = false;
            levelSelection = false;
            advancedModeSelection = false;
            aux = "";
            rainWiper = "";
            v12Out = "";
            defog = "";
            externalModeSelection = false;

            crispening = 0;
            detailLevel = 0;
            highDetail = 0;
            hvBalance = 0;
            limit = 0;
            superLow = 0;
            bandwidthSelectedValue = 0;
            balanceSelectedValue = 0;
            bwBalance = "";
            bandwidth = "";
            detailMode = "";
            detail = "";
            bandwidthSelection = false;
            balanceSelection = false;
            detailModeSelection = false;

            blkGamma = 0;
            effect = 0;
            lvl = 0;
            offset = 0;
            pattern = 0;
            patternFine = 0;
            gammaSelectedValue = 0;
            rangeSelectedValue = 0;
            blackLevel = 0;
            // blackLevelRange gets "" while blackLevel above got 0, following the field types
            // rather than the names.
            blackLevelRange = "";
            settings = "";
            visEnhance = "";
            settingsSelection = false;
            rangeSelection = false;
            gammaModeSelection = false;
        }
    }
}
