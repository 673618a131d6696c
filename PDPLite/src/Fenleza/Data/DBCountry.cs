/*
 * Maps a numeric country code or a language code to a CultureInfo. When nothing matches, it falls
 * back to the culture used for country code 0.
 */
using System;
using System.Globalization;

namespace Fenleza.Data{

public static class DBCountry {
  public static CultureInfo GetCultureInfo (int ACountryCode) {
    // Codes here start at zero while the trailing comments number countries from one, so code 3
    // matches comment 4. Negative or unlisted codes take the default.
    switch(ACountryCode) {
      case 0: return new CultureInfo(3081);   //  1:Australia
      case 1: return new CultureInfo(5129);
      case 2: return new CultureInfo(4105);
      case 3: return new CultureInfo(0x0409); //  4:United States
      case 4: return new CultureInfo(7177);
      case 5: return new CultureInfo(0x040d); //  6:Israel
      case 6: return new CultureInfo(13322);
      case 7: return new CultureInfo(11274);  //  8:Argentina
      case 8: return new CultureInfo(2058);   //  9:Mexico
      case 9: return new CultureInfo(1046);   // 10:Brazil
      case 10: return new CultureInfo(2070);  // 11:Portugal
      case 11: return new CultureInfo(3082);  // 12:Spain
      case 12: return new CultureInfo(0x0001);// 13:Saudi Arabia
      case 13: return new CultureInfo(0x0019);// 14:Russia
      default : return new CultureInfo(3081); // 1:Australia
    };
  }
  
  public static CultureInfo GetCultureInfo (string ALanguage) {
    // The input is upper-cased and trimmed, so " ptb" matches PTB; a null language throws before
    // the switch is reached.
    switch(ALanguage.ToUpper().Trim()) {
      case "PTB": return new CultureInfo(1046);    // Portuguese, Brasilian
      case "ENU": return new CultureInfo(0x0409);  // English US
      case "ES" : return new CultureInfo(3082);    // Spanish
      case "RU" : return new CultureInfo(0x0019);  // Russian
      default : return new CultureInfo(3081);      // English Australia
    }
  }
}

} // end of namespace
