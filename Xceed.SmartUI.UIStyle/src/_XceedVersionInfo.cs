/*
 * Holds the library's version strings as compile-time constants; FullVersion and DesignFullName
 * extend the same four-part version with culture and public key token to form assembly-name
 * strings.
 */
using System;
using Namespace = Xceed.SmartUI.UIStyle;

internal class _XceedVersionInfo
{
       public const string  BaseVersion = "3.5";
       public const string  Version = "3.5.8125.15060";
       public const string  FullVersion = "3.5.8125.15060, Culture=neutral, PublicKeyToken=ba83ff368b7563c6";
       public const string  DesignFullName = "Xceed.SmartUI.Design, Version=3.5.8125.15060, Culture=neutral, PublicKeyToken=ba83ff368b7563c6";
       public const int ResourceFileRevisionNumber = 0;
}
