/*
 * Converts between Windows CE numeric locale IDs (LCIDs) and .NET CultureInfo objects, and widens
 * a language-only culture to a default country culture. The public int fields hold LCID values,
 * and the CultureInfo fields hold cultures built from culture names. The static constructor wires
 * both sets into three private Hashtables: ID to culture, culture to ID, and language to default
 * country. convertToLocale, convertToID and convertToCountryLocale are plain lookups into those
 * tables and report a miss with null, -1 or the unchanged input. The tables are written only while
 * the type initializes, so callers need no setup and no particular call order.
 */
#region Using
using System;
using System.Globalization;
using System.Collections;
using BusinessObjects;
#endregion

namespace BusinessObjects.CELIB.Conversion
{
    #region Class LocaleConversion
    /// <summary>
    /// Every member that does work is static, so callers use the class name directly. Creating an
    /// instance gives access to nothing extra.
    /// </summary>
    public class LocaleConversion
    {
        #region Fields
        // basic language, base languages have been taken from http://msdn.microsoft.com/en-us/library/39cwe7zf.aspx
        // the en is not listed, though
        // so we'll have to live with the fact that we can't assign values to the "Reference" languages.
        // Darn.

		public static readonly int ceLocaleUserDefault 				= 0x0400;
		/// <summary>
		/// Like ceLocaleUserDefault above, this value is never added as a key to m_idToLocaleMap.
		/// convertToLocale(0x0800) therefore returns null, and no culture converts back to it.
		/// </summary>
		public static readonly int ceLocaleSystemDefault 			= 0x0800;
                                                            		
		// German:		  	
        public static readonly int ceLocaleGerman 					= 0x0407;
        /// <summary>
        /// Each LCID here packs a sublanguage in the bits above the low ten and the primary
        /// language in the low ten bits. For example, 0x0c07 &gt;&gt; 10 gives sublanguage 3, and
        /// 0x0c07 &amp; 0x3FF gives primary language 0x07, which all the German constants share.
        /// </summary>
        public static readonly int ceLocaleGermanSwitzerland		= 0x0807;
        public static readonly int ceLocaleGermanAustria			= 0x0c07;
        public static readonly int ceLocaleGermanLuxembourg			= 0x1007;
        public static readonly int ceLocaleGermanLiechtenstein		= 0x1407;
                                                                    
        // English:		  	
        public static readonly int ceLocaleEnglish 					= 0x0409;
        /// <summary>
        /// This has the same value as ceLocaleEnglish, 0x0409, so only one table key exists for
        /// both. convertToLocale returns ENGLISH_US for either name.
        /// </summary>
        public static readonly int ceLocaleEnglishUS				= 0x0409;
        public static readonly int ceLocaleEnglishUK				= 0x0809;
        public static readonly int ceLocaleEnglishAustralia			= 0x0c09;
        public static readonly int ceLocaleEnglishCanada 			= 0x1009;
        public static readonly int ceLocaleEnglishNewZealand		= 0x1409;
        public static readonly int ceLocaleEnglishIreland			= 0x1809;
        public static readonly int ceLocaleEnglishSouthAfrica		= 0x1c09;
        public static readonly int ceLocaleEnglishJamaica			= 0x2009;
        /// <summary>
        /// In the static constructor this ID is paired with a neutral "en" culture rather than a
        /// country culture.
        /// </summary>
        public static readonly int ceLocaleEnglishCaribbean			= 0x2409;
        public static readonly int ceLocaleEnglishBelize			= 0x2809;
        public static readonly int ceLocaleEnglishTrinidad			= 0x2C09;
        public static readonly int ceLocaleEnglishZimbabwe			= 0x3009;
        public static readonly int ceLocaleEnglishPhilippines		= 0x3409;
                                                                    
        // French:		  	
        public static readonly int ceLocaleFrench 					= 0x040c;
        public static readonly int ceLocaleFrenchBelgium 			= 0x080c;
        public static readonly int ceLocaleFrenchCanada 			= 0x0c0c;
        public static readonly int ceLocaleFrenchSwitzerland 		= 0x100c;
        public static readonly int ceLocaleFrenchMonaco 			= 0x140c;
                                                                 	
        // Japanese:	1 sublanguage							  	
        public static readonly int ceLocaleJapanese 				= 0x0411;
                                                                    
        // Spanish:		  	
        public static readonly int ceLocaleSpanish 					= 0x040a;
        public static readonly int ceLocaleSpanishMexico 			= 0x080a;
        /// <summary>
        /// Unlike ceLocaleSpanish (0x040a), which converts to es-ES, this ID converts to the
        /// neutral SPANISH culture.
        /// </summary>
        public static readonly int ceLocaleSpanishModern 			= 0x0c0a;
        public static readonly int ceLocaleSpanishGuatemala 		= 0x100a;
        public static readonly int ceLocaleSpanishCostaRica 		= 0x140a;
        public static readonly int ceLocaleSpanishPanama 			= 0x180a;
        public static readonly int ceLocaleSpanishDominicanRepublic	= 0x1c0a;
        public static readonly int ceLocaleSpanishVenezuela 		= 0x200a;
        public static readonly int ceLocaleSpanishColombia 			= 0x240a;
        public static readonly int ceLocaleSpanishPeru				= 0x280a;
        public static readonly int ceLocaleSpanishArgentina			= 0x2c0a;
        public static readonly int ceLocaleSpanishEcuador 			= 0x300a;
        public static readonly int ceLocaleSpanishChile 			= 0x340a;
        public static readonly int ceLocaleSpanishUruguay 			= 0x380a;
        public static readonly int ceLocaleSpanishParaguay 			= 0x3c0a;
        public static readonly int ceLocaleSpanishBolivia 			= 0x400a;
        public static readonly int ceLocaleSpanishElSalvador		= 0x440a;
        public static readonly int ceLocaleSpanishHonduras 			= 0x480a;
        public static readonly int ceLocaleSpanishNicaragua			= 0x4c0a;
        public static readonly int ceLocaleSpanishPuertoRico		= 0x500a;
                                                                    
        // Italian:													
        public static readonly int ceLocaleItalian 					= 0x0410;
        public static readonly int ceLocaleItalianSwitzerland		= 0x0810;
                                                                    
        // Portuguese:	2 sublanguages						  		
        public static readonly int ceLocalePortuguese				= 0x0816;
        /// <summary>
        /// The Portuguese entries use primary language 0x16. Brazil is sublanguage 1 (0x0416) and
        /// Portugal is sublanguage 2 (0x0816), so ceLocalePortuguese is the 0x08xx value.
        /// </summary>
        public static readonly int ceLocalePortugueseBrazilian		= 0x0416;
                                                                    
        // Chinese:		5 sublanguages							  	
        public static readonly int ceLocaleChineseHongKong 			= 0x0c04;
        public static readonly int ceLocaleChineseMacau 			= 0x1404;
        /// <summary>
        /// There is no neutral Chinese constant, so CHINESE is paired with this PRC value, 0x0804,
        /// in the culture-to-ID table.
        /// </summary>
        public static readonly int ceLocaleChinesePRC 				= 0x0804;
        public static readonly int ceLocaleChineseSingapore 		= 0x1004;
        public static readonly int ceLocaleChineseTaiwan 			= 0x0404;
                                                                    
        // Korean:		1 sublanguage							  	
        public static readonly int ceLocaleKorean 					= 0x0412;

        // Dutch:		2 sublanguages							  	
        public static readonly int ceLocaleDutchNetherlands 		= 0x0413;
        public static readonly int ceLocaleDutchBelgium 			= 0x0813;

        // Swedish:		2 sublanguages							  	
        public static readonly int ceLocaleSwedishFinland 			= 0x081d;
        public static readonly int ceLocaleSwedishSweden 			= 0x041d;
                                                                    
        // Russian:		1 sublanguage						  		
        public static readonly int ceLocaleRussian 					= 0x0419;
                                                                    
        // Polish:		1 sublanguage						  		
        public static readonly int ceLocalePolish 					= 0x0415;        
        #endregion

        #region Readonly Fields

        /// <summary>
        /// Static field initializers run in textual order before the static constructor body. Every
        /// culture below therefore exists before the tables are filled. If the runtime cannot
        /// resolve any of these names, construction throws inside the type initializer, and every
        /// later use of the class fails with TypeInitializationException.
        /// </summary>
        public static readonly CultureInfo GERMAN			    	= new CultureInfo("de");
        public static readonly CultureInfo GERMAN_GERMANY			= new CultureInfo("de-DE");
        public static readonly CultureInfo GERMAN_SWITZERLAND       = new CultureInfo("de-CH");
        public static readonly CultureInfo GERMAN_AUSTRIA           = new CultureInfo("de-AT");
        public static readonly CultureInfo GERMAN_LUXEMBOURG        = new CultureInfo("de-LU");
        public static readonly CultureInfo GERMAN_LIECHTENSTEIN     = new CultureInfo("de-LI");

        /// <summary>
        /// CultureInfo equality and hashing go by culture name. Separate instances built from "en",
        /// such as ENGLISH and ENGLISH_CARIBBEAN, therefore act as one Hashtable key.
        /// </summary>
        public static readonly CultureInfo ENGLISH  				= new CultureInfo("en");
        public static readonly CultureInfo ENGLISH_US               = new CultureInfo("en-US");
        public static readonly CultureInfo ENGLISH_UK               = new CultureInfo("en-GB");
        public static readonly CultureInfo ENGLISH_AUSTRALIA        = new CultureInfo("en-AU");
        public static readonly CultureInfo ENGLISH_CANADA           = new CultureInfo("en-CA");
        public static readonly CultureInfo ENGLISH_NEWZEALAND       = new CultureInfo("en-NZ");
        public static readonly CultureInfo ENGLISH_IRELAND          = new CultureInfo("en-IE");
        public static readonly CultureInfo ENGLISH_SOUTHAFRICA      = new CultureInfo("en-ZA");
        public static readonly CultureInfo ENGLISH_JAMAICA          = new CultureInfo("en-JM");
        /// <summary>
        /// Because this is built from "en", it equals ENGLISH as a key. Table entries stored under
        /// either field overwrite each other.
        /// </summary>
        public static readonly CultureInfo ENGLISH_CARIBBEAN        = new CultureInfo("en");          // Not available
        public static readonly CultureInfo ENGLISH_BELIZE           = new CultureInfo("en-BZ");
        public static readonly CultureInfo ENGLISH_TRINIDAD         = new CultureInfo("en-TT");
        public static readonly CultureInfo ENGLISH_ZIMBABWE         = new CultureInfo("en-ZW");
        public static readonly CultureInfo ENGLISH_PHILIPPINES      = new CultureInfo("en-PH");

        public static readonly CultureInfo FRENCH 					= new CultureInfo("fr");
        public static readonly CultureInfo FRENCH_FRANCE            = new CultureInfo("fr-FR");
        public static readonly CultureInfo FRENCH_BELGIUM           = new CultureInfo("fr-BE");
        public static readonly CultureInfo FRENCH_CANADA            = new CultureInfo("fr-CA");
        public static readonly CultureInfo FRENCH_SWITZERLAND       = new CultureInfo("fr-CH");
        public static readonly CultureInfo FRENCH_MONACO            = new CultureInfo("fr-MC");

        public static readonly CultureInfo JAPANESE 				= new CultureInfo("ja");
        public static readonly CultureInfo JAPANESE_JAPAN           = new CultureInfo("ja-JP");

        public static readonly CultureInfo SPANISH 					= new CultureInfo("es");
        /// <summary>
        /// This is the culture for ID 0x040a and the default country culture for SPANISH.
        /// </summary>
        public static readonly CultureInfo SPANISH_CASTILLIAN       = new CultureInfo("es-ES");
        public static readonly CultureInfo SPANISH_MEXICO           = new CultureInfo("es-MX");
        public static readonly CultureInfo SPANISH_GUATEMALA        = new CultureInfo("es-GT");
        public static readonly CultureInfo SPANISH_COSTARICA        = new CultureInfo("es-CR");
        public static readonly CultureInfo SPANISH_PANAMA           = new CultureInfo("es-PA");
        public static readonly CultureInfo SPANISH_DOMINICANREPUBLIC= new CultureInfo("es-DO");
        public static readonly CultureInfo SPANISH_VENEZUELA        = new CultureInfo("es-VE");
        public static readonly CultureInfo SPANISH_COLOMBIA         = new CultureInfo("es-CO");
        public static readonly CultureInfo SPANISH_PERU             = new CultureInfo("es-PE");
        public static readonly CultureInfo SPANISH_ARGENTINA        = new CultureInfo("es-AR");
        public static readonly CultureInfo SPANISH_ECUADOR          = new CultureInfo("es-EC");
        public static readonly CultureInfo SPANISH_CHILE            = new CultureInfo("es-CL");
        public static readonly CultureInfo SPANISH_URUGUAY          = new CultureInfo("es-UY");
        public static readonly CultureInfo SPANISH_PARAGUAY         = new CultureInfo("es-PY");
        public static readonly CultureInfo SPANISH_BOLIVIA          = new CultureInfo("es-BO");
        public static readonly CultureInfo SPANISH_ELSALVADOR       = new CultureInfo("es-SV");
        public static readonly CultureInfo SPANISH_HONDURAS         = new CultureInfo("es-HN");
        public static readonly CultureInfo SPANISH_NICARAGUA        = new CultureInfo("es-NI");
        public static readonly CultureInfo SPANISH_PUERTORICO       = new CultureInfo("es-PR");

        public static readonly CultureInfo ITALIAN 				        = new CultureInfo("it");
        public static readonly CultureInfo ITALIAN_ITALY                = new CultureInfo("it-IT");
        public static readonly CultureInfo ITALIAN_SWITZERLAND          = new CultureInfo("it-CH");

        public static readonly CultureInfo PORTUGUESE			        = new CultureInfo("pt");
        public static readonly CultureInfo PORTUGUESE_PORTUGAL          = new CultureInfo("pt-PT");
        public static readonly CultureInfo PORTUGUESE_BRAZILIAN         = new CultureInfo("pt-BR");

        /// <summary>
        /// This is built from the country name "zh-CN", the same name as CHINESE_PRC below. The two
        /// fields are therefore equal keys, and CHINESE is not a neutral culture like the other
        /// unsuffixed fields.
        /// </summary>
        public static readonly CultureInfo CHINESE			            = new CultureInfo("zh-CN");
        public static readonly CultureInfo CHINESE_HONGKONG             = new CultureInfo("zh-HK");
        public static readonly CultureInfo CHINESE_MACAU                = new CultureInfo("zh-MO");
        public static readonly CultureInfo CHINESE_PRC                  = new CultureInfo("zh-CN");
        public static readonly CultureInfo CHINESE_SINGAPORE            = new CultureInfo("zh-SG");
        public static readonly CultureInfo CHINESE_TAIWAN               = new CultureInfo("zh-TW");

        public static readonly CultureInfo KOREAN 				        = new CultureInfo("ko");
        public static readonly CultureInfo KOREAN_KOREA                 = new CultureInfo("ko-KR");

        public static readonly CultureInfo DUTCH		 				= new CultureInfo("nl");
        public static readonly CultureInfo DUTCH_NETHERLANDS            = new CultureInfo("nl-NL");
        public static readonly CultureInfo DUTCH_BELGIUM                = new CultureInfo("nl-BE");

        public static readonly CultureInfo SWEDISH				        = new CultureInfo("sv");
        public static readonly CultureInfo SWEDISH_FINLAND              = new CultureInfo("sv-FI");
        public static readonly CultureInfo SWEDISH_SWEDEN               = new CultureInfo("sv-SE");

        public static readonly CultureInfo RUSSIAN 			            = new CultureInfo("ru");
        public static readonly CultureInfo RUSSIAN_RUSSIA               = new CultureInfo("ru-RU");

        public static readonly CultureInfo POLISH 				        = new CultureInfo("pl");
        public static readonly CultureInfo POLISH_POLAND                = new CultureInfo("pl-PL");
       
        #endregion

        // mapping from ids to locales
        private static Hashtable m_idToLocaleMap   = null;

        // mapping from locales to ids
        private static Hashtable m_localeToIdMap   = null;

        // mapping from locale to default country locale
        private static Hashtable m_langToDefaultCountryLocaleMap   = null;

        #region convertToLocale
        /// <summary>
        /// Converts the LCID used to locate a locale via Windows CE APIs to an instance of the
        /// class CultureInfo.
        /// </summary>
        /// <param name="id">Locale ID as used by Windows CE APIs</param>
        /// <returns>instance of CultureInfo if id was found, null otherwise</returns>
        public static CultureInfo convertToLocale(Int32 id)
        {
            // The int is boxed for the lookup, and boxed Int32 keys compare by value, so any
            // caller-supplied number matches the stored constants. An unknown key makes the
            // Hashtable indexer return null. For example, 0x0c07 yields de-AT, while 0x0400 yields
            // null.
            object lo = m_idToLocaleMap == null ? null : m_idToLocaleMap[id];
            // Anything missing or not a CultureInfo becomes null, so callers must check for null
            // before using the result.
            return lo == null || !(lo is CultureInfo) ? null : (CultureInfo)lo;
        }
        #endregion

        #region convertToID
        /// <summary>
        /// Converts an instance of the class CultureInfo to the LCID used to locate a locale via Windows CE APIs.
        /// </summary>
        /// <param name="locale">instance of CultureInfo, must not be null</param>
        /// <returns>Locale ID as used by Windows CE APIs if locale was found, -1 otherwise.</returns>
        public static int convertToID(CultureInfo locale)
        {
            // Keys match by culture name, so a caller's own new CultureInfo("fr-BE") finds 0x080c
            // even though it is not one of the static fields. A name absent from the table, such
            // as "fi-FI", gives -1. A null locale makes the Hashtable indexer throw
            // ArgumentNullException.
            object lo = m_localeToIdMap == null ? null : m_localeToIdMap[locale];
            // The cast unboxes the stored Int32. -1 is the only miss value and is never stored as
            // an ID.
            return lo == null || !(lo is int) ? -1 : (int)lo;
        }
        #endregion

        #region convertToCountryLocale
        /// <summary>
        /// Converts a general locale into a country specific locale
        /// </summary>
        /// <param name="locale">locale to convert</param>
        /// <returns>passed locale or corresponding country specific locale</returns>
        public static CultureInfo convertToCountryLocale(CultureInfo locale)
        {
            // Only language keys (plus the "zh-CN" CHINESE key) exist here, so most country
            // cultures miss and come back unchanged. For example, FRENCH yields fr-FR, fr-CA
            // returns itself, and PORTUGUESE returns "pt" because it has no entry. A null locale
            // makes the indexer throw ArgumentNullException.
            object lo = m_langToDefaultCountryLocaleMap == null ? null : m_langToDefaultCountryLocaleMap[locale];
            // On a miss, the caller's own instance is returned, not a copy and not a stored field.
            return lo == null || !(lo is CultureInfo) ? locale : (CultureInfo)lo;
        }
        #endregion

        /// <summary>
        /// No instance state exists, so an object of this class only offers access to what the
        /// static members already provide.
        /// </summary>
        public LocaleConversion()
        {
        }

        // make the hashtables
        static LocaleConversion()
        {
            // The runtime runs this constructor once, before the first static member is used, and
            // blocks other threads until it finishes. Lookups therefore always see complete
            // tables. These private tables are written nowhere else, and Hashtable allows
            // concurrent readers when no writer runs.
            if (m_idToLocaleMap == null) {
                // The capacity is only a starting size. The table grows if more entries are added
                // than it was sized for.
                m_idToLocaleMap = new Hashtable(60);

                // ID 0x0407 converts to the country culture de-DE, not the neutral GERMAN. No
                // German ID converts to a neutral culture.
                m_idToLocaleMap[ceLocaleGerman]                     = GERMAN_GERMANY;
                m_idToLocaleMap[ceLocaleGermanSwitzerland]          = GERMAN_SWITZERLAND;
                m_idToLocaleMap[ceLocaleGermanLuxembourg]           = GERMAN_LUXEMBOURG;
                m_idToLocaleMap[ceLocaleGermanLiechtenstein]        = GERMAN_LIECHTENSTEIN;
                m_idToLocaleMap[ceLocaleGermanAustria]              = GERMAN_AUSTRIA;

                m_idToLocaleMap[ceLocaleEnglishAustralia]           = ENGLISH_AUSTRALIA;
                m_idToLocaleMap[ceLocaleEnglishBelize]              = ENGLISH_BELIZE;
                m_idToLocaleMap[ceLocaleEnglishCanada]              = ENGLISH_CANADA;
                // ID 0x2409 converts to neutral "en". Converting that culture back gives 0x0409,
                // not 0x2409, because the ENGLISH entry in the reverse table replaces the
                // Caribbean one.
                m_idToLocaleMap[ceLocaleEnglishCaribbean]           = ENGLISH_CARIBBEAN;
                m_idToLocaleMap[ceLocaleEnglishIreland]             = ENGLISH_IRELAND;
                m_idToLocaleMap[ceLocaleEnglishJamaica]             = ENGLISH_JAMAICA;
                m_idToLocaleMap[ceLocaleEnglishNewZealand]          = ENGLISH_NEWZEALAND;
                m_idToLocaleMap[ceLocaleEnglishPhilippines]         = ENGLISH_PHILIPPINES;
                m_idToLocaleMap[ceLocaleEnglishSouthAfrica]         = ENGLISH_SOUTHAFRICA;
                m_idToLocaleMap[ceLocaleEnglishTrinidad]            = ENGLISH_TRINIDAD;
                m_idToLocaleMap[ceLocaleEnglishUK]                  = ENGLISH_UK;
                // This single 0x0409 key also serves ceLocaleEnglish, which has the same value.
                m_idToLocaleMap[ceLocaleEnglishUS]                  = ENGLISH_US;
                m_idToLocaleMap[ceLocaleEnglishZimbabwe]            = ENGLISH_ZIMBABWE;

                // The base French ID converts to France, while FRENCH itself only appears in the
                // reverse and default-country tables.
                m_idToLocaleMap[ceLocaleFrench]                     = FRENCH_FRANCE;
                m_idToLocaleMap[ceLocaleFrenchBelgium]              = FRENCH_BELGIUM;
                m_idToLocaleMap[ceLocaleFrenchCanada]               = FRENCH_CANADA;
                m_idToLocaleMap[ceLocaleFrenchMonaco]               = FRENCH_MONACO;
                m_idToLocaleMap[ceLocaleFrenchSwitzerland]          = FRENCH_SWITZERLAND;

                m_idToLocaleMap[ceLocaleJapanese]                   = JAPANESE_JAPAN;

                // ID 0x040a converts to es-ES. The Modern ID 0x0c0a further down is the one that
                // converts to neutral SPANISH.
                m_idToLocaleMap[ceLocaleSpanish]                    = SPANISH_CASTILLIAN;
                m_idToLocaleMap[ceLocaleSpanishArgentina]           = SPANISH_ARGENTINA;
                m_idToLocaleMap[ceLocaleSpanishBolivia]             = SPANISH_BOLIVIA;
                m_idToLocaleMap[ceLocaleSpanishChile]               = SPANISH_CHILE;
                m_idToLocaleMap[ceLocaleSpanishColombia]            = SPANISH_COLOMBIA;
                m_idToLocaleMap[ceLocaleSpanishCostaRica]           = SPANISH_COSTARICA;
                m_idToLocaleMap[ceLocaleSpanishDominicanRepublic]   = SPANISH_DOMINICANREPUBLIC;
                m_idToLocaleMap[ceLocaleSpanishEcuador]             = SPANISH_ECUADOR;
                m_idToLocaleMap[ceLocaleSpanishElSalvador]          = SPANISH_ELSALVADOR;
                m_idToLocaleMap[ceLocaleSpanishGuatemala]           = SPANISH_GUATEMALA;
                m_idToLocaleMap[ceLocaleSpanishHonduras]            = SPANISH_HONDURAS;
                m_idToLocaleMap[ceLocaleSpanishMexico]              = SPANISH_MEXICO;
                m_idToLocaleMap[ceLocaleSpanishModern]              = SPANISH;
                m_idToLocaleMap[ceLocaleSpanishNicaragua]           = SPANISH_NICARAGUA;
                m_idToLocaleMap[ceLocaleSpanishPanama]              = SPANISH_PANAMA;
                m_idToLocaleMap[ceLocaleSpanishParaguay]            = SPANISH_PARAGUAY;
                m_idToLocaleMap[ceLocaleSpanishPeru]                = SPANISH_PERU;
                m_idToLocaleMap[ceLocaleSpanishPuertoRico]          = SPANISH_PUERTORICO;
                m_idToLocaleMap[ceLocaleSpanishUruguay]             = SPANISH_URUGUAY;
                m_idToLocaleMap[ceLocaleSpanishVenezuela]           = SPANISH_VENEZUELA;

                m_idToLocaleMap[ceLocaleItalian]                    = ITALIAN_ITALY;
                m_idToLocaleMap[ceLocaleItalianSwitzerland]         = ITALIAN_SWITZERLAND;

                // ID 0x0816 converts to pt-PT, and 0x0416 converts to pt-BR.
                m_idToLocaleMap[ceLocalePortuguese]                 = PORTUGUESE_PORTUGAL;
                m_idToLocaleMap[ceLocalePortugueseBrazilian]        = PORTUGUESE_BRAZILIAN;

                m_idToLocaleMap[ceLocaleChineseHongKong]            = CHINESE_HONGKONG;
                m_idToLocaleMap[ceLocaleChineseMacau]               = CHINESE_MACAU;
                // ID 0x0804 converts to zh-CN, the same culture stored in both CHINESE and
                // CHINESE_PRC.
                m_idToLocaleMap[ceLocaleChinesePRC]                 = CHINESE_PRC;
                m_idToLocaleMap[ceLocaleChineseSingapore]           = CHINESE_SINGAPORE;
                m_idToLocaleMap[ceLocaleChineseTaiwan]              = CHINESE_TAIWAN;

                m_idToLocaleMap[ceLocaleKorean]                     = KOREAN_KOREA;

                m_idToLocaleMap[ceLocaleDutchNetherlands]           = DUTCH_NETHERLANDS;
                m_idToLocaleMap[ceLocaleDutchBelgium]               = DUTCH_BELGIUM;

                // Both Swedish IDs convert to country cultures: 0x081d to sv-FI and 0x041d to
                // sv-SE.
                m_idToLocaleMap[ceLocaleSwedishFinland]             = SWEDISH_FINLAND;
                m_idToLocaleMap[ceLocaleSwedishSweden]              = SWEDISH_SWEDEN;

                m_idToLocaleMap[ceLocaleRussian]                    = RUSSIAN_RUSSIA;

                m_idToLocaleMap[ceLocalePolish]                     = POLISH_POLAND;
            }

            if (m_localeToIdMap == null) {
                // This reverse table has more keys than IDs. Neutral and country cultures of one
                // language often share an ID, so the mapping is many-to-one.
                m_localeToIdMap = new Hashtable(70);

                // Both the neutral and the country German culture give 0x0407. Converting that ID
                // back always gives de-DE, so a round trip turns "de" into "de-DE".
                m_localeToIdMap[GERMAN]                     = ceLocaleGerman;
                m_localeToIdMap[GERMAN_GERMANY]             = ceLocaleGerman;
                m_localeToIdMap[GERMAN_SWITZERLAND]         = ceLocaleGermanSwitzerland;
                m_localeToIdMap[GERMAN_LUXEMBOURG]          = ceLocaleGermanLuxembourg;
                m_localeToIdMap[GERMAN_LIECHTENSTEIN]       = ceLocaleGermanLiechtenstein;
                m_localeToIdMap[GERMAN_AUSTRIA]             = ceLocaleGermanAustria;

                m_localeToIdMap[ENGLISH_AUSTRALIA]          = ceLocaleEnglishAustralia;
                m_localeToIdMap[ENGLISH_BELIZE]             = ceLocaleEnglishBelize;
                m_localeToIdMap[ENGLISH_CANADA]             = ceLocaleEnglishCanada;
                // This key equals ENGLISH, so the 0x2409 value stored here lasts only until the
                // assignment below stores 0x0409 under the same key.
                m_localeToIdMap[ENGLISH_CARIBBEAN]          = ceLocaleEnglishCaribbean;
                m_localeToIdMap[ENGLISH_IRELAND]            = ceLocaleEnglishIreland;
                m_localeToIdMap[ENGLISH_JAMAICA]            = ceLocaleEnglishJamaica;
                m_localeToIdMap[ENGLISH_NEWZEALAND]         = ceLocaleEnglishNewZealand;
                m_localeToIdMap[ENGLISH_PHILIPPINES]        = ceLocaleEnglishPhilippines;
                m_localeToIdMap[ENGLISH_SOUTHAFRICA]        = ceLocaleEnglishSouthAfrica;
                m_localeToIdMap[ENGLISH_TRINIDAD]           = ceLocaleEnglishTrinidad;
                m_localeToIdMap[ENGLISH_UK]                 = ceLocaleEnglishUK;
                m_localeToIdMap[ENGLISH_US]                 = ceLocaleEnglishUS;
                m_localeToIdMap[ENGLISH_ZIMBABWE]           = ceLocaleEnglishZimbabwe;
                // after ENGLISH_CARIBBEAN, which is the same culture
                m_localeToIdMap[ENGLISH]                    = ceLocaleEnglish;

                // Neutral "fr" and "fr-FR" both give 0x040c.
                m_localeToIdMap[FRENCH]                     = ceLocaleFrench;
                m_localeToIdMap[FRENCH_FRANCE]              = ceLocaleFrench;
                m_localeToIdMap[FRENCH_BELGIUM]             = ceLocaleFrenchBelgium;
                m_localeToIdMap[FRENCH_CANADA]              = ceLocaleFrenchCanada;
                m_localeToIdMap[FRENCH_MONACO]              = ceLocaleFrenchMonaco;
                m_localeToIdMap[FRENCH_SWITZERLAND]         = ceLocaleFrenchSwitzerland;

                m_localeToIdMap[JAPANESE]                   = ceLocaleJapanese;
                m_localeToIdMap[JAPANESE_JAPAN]             = ceLocaleJapanese;

                // This stores 0x040a for SPANISH, but a later assignment in this block replaces
                // it.
                m_localeToIdMap[SPANISH]                    = ceLocaleSpanish;
                m_localeToIdMap[SPANISH_CASTILLIAN]         = ceLocaleSpanish;
                m_localeToIdMap[SPANISH_ARGENTINA]          = ceLocaleSpanishArgentina;
                m_localeToIdMap[SPANISH_BOLIVIA]            = ceLocaleSpanishBolivia;
                m_localeToIdMap[SPANISH_CHILE]              = ceLocaleSpanishChile;
                m_localeToIdMap[SPANISH_COLOMBIA]           = ceLocaleSpanishColombia;
                m_localeToIdMap[SPANISH_COSTARICA]          = ceLocaleSpanishCostaRica;
                m_localeToIdMap[SPANISH_DOMINICANREPUBLIC]  = ceLocaleSpanishDominicanRepublic;
                m_localeToIdMap[SPANISH_ECUADOR]            = ceLocaleSpanishEcuador;
                m_localeToIdMap[SPANISH_ELSALVADOR]         = ceLocaleSpanishElSalvador;
                m_localeToIdMap[SPANISH_GUATEMALA]          = ceLocaleSpanishGuatemala;
                m_localeToIdMap[SPANISH_HONDURAS]           = ceLocaleSpanishHonduras;
                m_localeToIdMap[SPANISH_MEXICO]             = ceLocaleSpanishMexico;
                // Being the later write, this fixes convertToID(SPANISH) at 0x0c0a.
                // convertToLocale maps that back to SPANISH, while es-ES keeps 0x040a.
                m_localeToIdMap[SPANISH]                    = ceLocaleSpanishModern;
                m_localeToIdMap[SPANISH_NICARAGUA]          = ceLocaleSpanishNicaragua;
                m_localeToIdMap[SPANISH_PANAMA]             = ceLocaleSpanishPanama;
                m_localeToIdMap[SPANISH_PARAGUAY]           = ceLocaleSpanishParaguay;
                m_localeToIdMap[SPANISH_PERU]               = ceLocaleSpanishPeru;
                m_localeToIdMap[SPANISH_PUERTORICO]         = ceLocaleSpanishPuertoRico;
                m_localeToIdMap[SPANISH_URUGUAY]            = ceLocaleSpanishUruguay;
                m_localeToIdMap[SPANISH_VENEZUELA]          = ceLocaleSpanishVenezuela;

                m_localeToIdMap[ITALIAN]                    = ceLocaleItalian;
                m_localeToIdMap[ITALIAN_ITALY]              = ceLocaleItalian;
                m_localeToIdMap[ITALIAN_SWITZERLAND]        = ceLocaleItalianSwitzerland;

                m_localeToIdMap[PORTUGUESE]                 = ceLocalePortuguese;
                m_localeToIdMap[PORTUGUESE_PORTUGAL]        = ceLocalePortuguese;
                m_localeToIdMap[PORTUGUESE_BRAZILIAN]       = ceLocalePortugueseBrazilian;

                // CHINESE and CHINESE_PRC are one key, "zh-CN". Both writes store 0x0804, so the
                // second leaves the value unchanged.
                m_localeToIdMap[CHINESE]                    = ceLocaleChinesePRC;
                m_localeToIdMap[CHINESE_HONGKONG]           = ceLocaleChineseHongKong;
                m_localeToIdMap[CHINESE_MACAU]              = ceLocaleChineseMacau;
                m_localeToIdMap[CHINESE_PRC]                = ceLocaleChinesePRC;
                m_localeToIdMap[CHINESE_SINGAPORE]          = ceLocaleChineseSingapore;
                m_localeToIdMap[CHINESE_TAIWAN]             = ceLocaleChineseTaiwan;

                m_localeToIdMap[KOREAN]                     = ceLocaleKorean;
                m_localeToIdMap[KOREAN_KOREA]               = ceLocaleKorean;

                // Neutral Dutch gives the Netherlands ID 0x0413, not the Belgian 0x0813.
                m_localeToIdMap[DUTCH]                      = ceLocaleDutchNetherlands;
                m_localeToIdMap[DUTCH_NETHERLANDS]          = ceLocaleDutchNetherlands;
                m_localeToIdMap[DUTCH_BELGIUM]              = ceLocaleDutchBelgium;

                // Neutral Swedish gives the Sweden ID 0x041d, not the Finland ID 0x081d.
                m_localeToIdMap[SWEDISH]                    = ceLocaleSwedishSweden;
                m_localeToIdMap[SWEDISH_FINLAND]            = ceLocaleSwedishFinland;
                m_localeToIdMap[SWEDISH_SWEDEN]             = ceLocaleSwedishSweden;

                m_localeToIdMap[RUSSIAN]                    = ceLocaleRussian;
                m_localeToIdMap[RUSSIAN_RUSSIA]             = ceLocaleRussian;

                m_localeToIdMap[POLISH]                     = ceLocalePolish;
                m_localeToIdMap[POLISH_POLAND]              = ceLocalePolish;
            }

            if (m_langToDefaultCountryLocaleMap == null) {
                // Twelve entries follow, more than this starting capacity, so the table grows
                // while they are added.
                m_langToDefaultCountryLocaleMap = new Hashtable(10);

                // Each key here is a language-level culture, except CHINESE. PORTUGUESE has no
                // entry, so convertToCountryLocale returns "pt" as passed.
                m_langToDefaultCountryLocaleMap[GERMAN]     = GERMAN_GERMANY;
                // Because ENGLISH_CARIBBEAN is the same key as ENGLISH, it also widens to en-US.
                m_langToDefaultCountryLocaleMap[ENGLISH]    = ENGLISH_US;
                m_langToDefaultCountryLocaleMap[FRENCH]     = FRENCH_FRANCE;
                m_langToDefaultCountryLocaleMap[JAPANESE]   = JAPANESE_JAPAN;
                m_langToDefaultCountryLocaleMap[SPANISH]    = SPANISH_CASTILLIAN;
                m_langToDefaultCountryLocaleMap[ITALIAN]    = ITALIAN_ITALY;
                m_langToDefaultCountryLocaleMap[KOREAN]     = KOREAN_KOREA;
                m_langToDefaultCountryLocaleMap[DUTCH]      = DUTCH_NETHERLANDS;
                // Key and value are both named "zh-CN", so this entry returns a culture equal to
                // the one passed in.
                m_langToDefaultCountryLocaleMap[CHINESE]    = CHINESE_PRC;
                m_langToDefaultCountryLocaleMap[SWEDISH]    = SWEDISH_SWEDEN;
                m_langToDefaultCountryLocaleMap[RUSSIAN]    = RUSSIAN_RUSSIA;
                m_langToDefaultCountryLocaleMap[POLISH]     = POLISH_POLAND;
            }
        }
    }
    #endregion
}
