/*
 * Converts the correction-setting enums to display strings and back, such as for filling and
 * reading choice lists. The list builders on CorrectionSettings and LanguageCorrectionSettings
 * walk each enum with Enum.GetValues and turn every value into text through the matching
 * ToFriendlyString overload in the classes below. The FriendlyStringTo methods turn a chosen
 * string back into an enum value, so both directions must use exactly the same literals.
 * Unrecognised strings fall back to a default value, except for the missing-file mode, which
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alto.Controls;
using Alto.Data;


namespace Alto
{
	public static class CorrectionSettingsTypeExtensions
	{
		public static string[] GetCorrectionTargetFriendlyStrings( this CorrectionSettings me )
		{
			List<string> ret = new List<string>();
			// Enum.GetValues returns values sorted by their underlying number, so list positions
			// follow numeric order, not declaration order.
			foreach ( CorrectionSettings.CorrectionTarget target in Enum.GetValues(typeof(CorrectionSettings.CorrectionTarget)))
			{
				// A value with no case in ToFriendlyString is added as an empty string, so the
				// list still has one entry per enum value.
				ret.Add( target.ToFriendlyString() );
			}
			return ret.ToArray();
		}
		public static string[] GetCorrectionModeFriendlyStrings( this CorrectionSettings me )
		{			
			List<string> ret = new List<string>();
			foreach ( CorrectionSettings.CorrectionMode mode in Enum.GetValues( typeof( CorrectionSettings.CorrectionMode ) ) )
			{
				ret.Add( mode.ToFriendlyString() );
			}			
			return ret.ToArray();
		}

		/// <summary>
		/// This overload serves LanguageCorrectionSettings but still lists the
		/// CorrectionSettings.CorrectionMode enum, giving the same strings as the
		/// CorrectionSettings overload.
		/// </summary>
		public static string[] GetCorrectionModeFriendlyStrings( this LanguageCorrectionSettings me )
		{
			List<string> ret = new List<string>();
			foreach ( CorrectionSettings.CorrectionMode mode in Enum.GetValues( typeof( CorrectionSettings.CorrectionMode ) ) )
			{
				ret.Add( mode.ToFriendlyString() );
			}
			return ret.ToArray();
		}

		public static string[] GetNewFileCreationFriendlyStrings( this CorrectionSettings me )
		{
			List<string> ret = new List<string>();
			foreach ( CorrectionSettings.NewFileCreation creation in Enum.GetValues( typeof( CorrectionSettings.NewFileCreation ) ) )
			{
				ret.Add( creation.ToFriendlyString() );
			}
			return ret.ToArray();
		}

		/// <summary>
		/// This overload gives the same list as the CorrectionSettings overload, built from the
		/// CorrectionSettings.NewFileCreation enum.
		/// </summary>
		public static string[] GetNewFileCreationFriendlyStrings( this LanguageCorrectionSettings me )
		{
			List<string> ret = new List<string>();
			foreach ( CorrectionSettings.NewFileCreation creation in Enum.GetValues( typeof( CorrectionSettings.NewFileCreation ) ) )
			{
				ret.Add( creation.ToFriendlyString() );
			}
			return ret.ToArray();
		}
		public static string[] GetCorrectMissingFileModeFriendlyStrings( this CorrectionSettings me )
		{
			List<string> ret = new List<string>();
			foreach ( CorrectionSettings.CorrectMissingFileMode mode in Enum.GetValues( typeof( CorrectionSettings.CorrectMissingFileMode ) ) )
			{
				ret.Add( mode.ToFriendlyString() );
			}
			return ret.ToArray();
		}
		/// <summary>
		/// This overload gives the same list as the CorrectionSettings overload, built from the
		/// CorrectionSettings.CorrectMissingFileMode enum.
		/// </summary>
		public static string[] GetCorrectMissingFileModeFriendlyStrings( this LanguageCorrectionSettings me )
		{
			List<string> ret = new List<string>();
			foreach ( CorrectionSettings.CorrectMissingFileMode mode in Enum.GetValues( typeof( CorrectionSettings.CorrectMissingFileMode ) ) )
			{
				ret.Add( mode.ToFriendlyString() );
			}
			return ret.ToArray();
		}
		public static string[] GetChannelFriendlyStrings( this LanguageCorrectionSettings me )
		{
			List<string> ret = new List<string>();

			// Channels run from 1 to 8 inclusive, giving eight entries where list index 0 holds
			// channel 1 and index 7 holds channel 8.
			for ( uint i = 1; i <= 8; ++i )
			{
				ret.Add( AltoReportPanel.GetChannelFriendlyString( i ) );
			}
			return ret.ToArray();
		}
		public static string[] GetBitDepthFriendlyStrings( this LanguageCorrectionSettings me )
		{
			List<string> ret = new List<string>();
			foreach ( BitDepthType type in Enum.GetValues( typeof( BitDepthType ) ) )
			{
				ret.Add( type.ToFriendlyString() );
			}
			return ret.ToArray();
		}
	}
	public static class CorrectionTargetTypeExtensions
	{
		public static string ToFriendlyString( this CorrectionSettings.CorrectionTarget me )
		{
			// Values not covered by the switch return an empty string.
			// FriendlyStringToCorrectionTarget maps that empty string back to Exact.
			string ret = string.Empty;
			switch ( me )
			{
				case CorrectionSettings.CorrectionTarget.Exact:
					ret = "Exact Value";
					break;
				case CorrectionSettings.CorrectionTarget.SmallestChange:
					ret = "Closest Valid Value";					
					break;
			}
			return ret;
		}
		public static CorrectionSettings.CorrectionTarget FriendlyStringToCorrectionTarget( this string str )
		{
			// Exact is the fallback, so a null, empty or misspelled string returns Exact instead
			// of failing. A switch on a null string matches no case and does not throw.
			CorrectionSettings.CorrectionTarget ret = CorrectionSettings.CorrectionTarget.Exact;
			switch ( str )
			{
				case "Exact Value":
					ret = CorrectionSettings.CorrectionTarget.Exact;
					break;
				case "Closest Valid Value":
					ret = CorrectionSettings.CorrectionTarget.SmallestChange;
					break;
			}
			return ret;
		}
	}
	public static class CorrectionModeTypeExtensions
	{
		public static string ToFriendlyString( this CorrectionSettings.CorrectionMode me )
		{
			// The literals here must stay identical to the cases in
			// FriendlyStringToCorrectionMode, or a round trip through the UI lands on the default.
			string ret = string.Empty;

			switch ( me )
			{
				case CorrectionSettings.CorrectionMode.Overwrite:
					ret = "Overwrite";
					break;
				case CorrectionSettings.CorrectionMode.CreateNewFile:
					ret = "Create New File";
					break;
			}

			return ret;
		}
		public static CorrectionSettings.CorrectionMode FriendlyStringToCorrectionMode( this string str )
		{
			// Unmatched input, including null, yields CreateNewFile.
			CorrectionSettings.CorrectionMode ret = CorrectionSettings.CorrectionMode.CreateNewFile;

			switch ( str )
			{
				case "Create New File":
					ret = CorrectionSettings.CorrectionMode.CreateNewFile;
					break;
				case "Overwrite":
					ret = CorrectionSettings.CorrectionMode.Overwrite;
					break;
			}
			return ret;
		}
	}

	public static class CorrectionNewFileCreationTypeExtension
	{
		public static string ToFriendlyString( this CorrectionSettings.NewFileCreation me )
		{
			// An enum value added without a case here shows as an empty string and then parses
			// back as UnderNewRoot.
			string ret = string.Empty;

			switch ( me )
			{
				case CorrectionSettings.NewFileCreation.UnderNewRoot:
					ret = "Under New Root";
					break;
				case CorrectionSettings.NewFileCreation.WithNewName:
					ret = "With New Name";
					break;
			}
			return ret;
		}
		public static CorrectionSettings.NewFileCreation FriendlyStringToNewFileCreation( this string str )
		{
			// Unmatched input, including null, yields UnderNewRoot.
			CorrectionSettings.NewFileCreation ret = CorrectionSettings.NewFileCreation.UnderNewRoot;

			switch ( str )
			{
				case "Under New Root":
					ret = CorrectionSettings.NewFileCreation.UnderNewRoot;
					break;
				case "With New Name":
					ret = CorrectionSettings.NewFileCreation.WithNewName;
					break;
			}
			return ret;
		}
	}
	public static class CorrectionMissingFileModeExtension
	{
		public static string ToFriendlyString( this CorrectionSettings.CorrectMissingFileMode me )
		{
			// Values not covered by the switch return an empty string, which
			// FriendlyStringToCorrectMissingFileMode rejects with an exception.
			string ret = string.Empty;

			switch ( me )
			{
				case CorrectionSettings.CorrectMissingFileMode.CreateErrorSignal:
					ret = "Create Error Signal";
					break;
				case CorrectionSettings.CorrectMissingFileMode.CopyReferenceFile:
					ret = "Copy Reference File";
					break;
			}
			return ret;
		}
		public static CorrectionSettings.CorrectMissingFileMode FriendlyStringToCorrectMissingFileMode( this string str )
		{
			// Unlike the other parsers, there is no default value here. Any string other than the
			// two literals, including null or empty, reaches the throw below, so callers must pass
			// one of these exact strings or catch ArgumentException.
			switch ( str )
			{
				case "Create Error Signal":
					return CorrectionSettings.CorrectMissingFileMode.CreateErrorSignal;
				case "Copy Reference File":
					return CorrectionSettings.CorrectMissingFileMode.CopyReferenceFile;				
			}
			throw new ArgumentException();
		}
	}
}
