/*
 * Declares two enumerations and an interface whose methods exchange settings and calculation
 * results only as strings.
 */
using System;
using PelmeTix.Properties;

namespace PelmeTix
{
    public enum DependEnum
    {
        Ignore, Update, Assign, 
    }


    public enum ParameterEnum
    {
        Angle, AngleRate, Length, LengthRate, LengthAcceleration, StringValue, NumberValue, DoubleValue, Time, Height, HeightRate
    }

    public interface IPelmeTixClass
    {
        String Settings();
        String Settings(String xmlSummary);
        String SettingsThirdParty(String dllSummary);
        /// <summary>
        /// Calculation takes NC source text with an XML summary; the ThirdParty variant takes a DLL
        /// summary instead.
        /// </summary>
        String Calculations(String ncSourceCode, String xmlSummary);
        String CalculationsThirdParty(String ncSourceCode, String dllSummary);
    }


}
