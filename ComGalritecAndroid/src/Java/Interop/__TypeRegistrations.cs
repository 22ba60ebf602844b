/*
 * Lets the runtime map Java class names under two Java packages to managed types. RegisterPackages
 * hands TypeManager the package prefixes, each paired with a lookup callback, so it has to run
 * before any lookup for those packages. Each callback builds its mapping table the first time it
 * is called and then reuses it. Lookup asks TypeManager.LookupTypeMapping for a managed type name
 * and resolves it with Type.GetType, returning null when nothing matches.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Java.Interop {

	/// <summary>
	/// A collection of methods to map from a Java type name to one or more managed type names.
	/// </summary>
	internal class __TypeRegistrations {
		static string[] package_com_galritec_android_fenvevo_mappings;
		static string[] package_com_galritec_android_optistream_mappings;

		/// <summary>
		/// Call this method to enable mappings to be searched for the provided packages.
		/// </summary>
		public static void RegisterPackages ()
		{
			var callbacks = new global::System.Collections.Generic.List<Converter<string, Type>> ();
			callbacks.Add (lookup_com_galritec_android_fenvevo_package);
			callbacks.Add (lookup_com_galritec_android_optistream_package);
			// Package names and callbacks are paired by position, so reordering one array without
			// the other would send lookups to the wrong table.
			TypeManager.RegisterPackages (new string [] {"com/galritec/android/fenvevo", "com/galritec/android/optistream"}, callbacks.ToArray ());
		}

		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// A class with no mapping gives null rather than an exception; Type.GetType can also
			// give null if the mapped name does not resolve.
			if (type == null) {
				return null;
			}
			return global::System.Type.GetType (type);
		}

		static global::System.Type lookup_com_galritec_android_fenvevo_package (string klass)
		{
			// Each entry reads "java/class/Name:Managed.Name", with '$' marking a nested Java
			// class. For example,
			// "com/galritec/android/fenvevo/InAppDeepLinkHandlerInterface$InAppButtonPress" maps
			// to Com.Galritec.Android.Fenvevo.InAppDeepLinkHandlerInterfaceInAppButtonPress.
			if (package_com_galritec_android_fenvevo_mappings == null) {
				package_com_galritec_android_fenvevo_mappings = new string[] {
					"com/galritec/android/fenvevo/InAppDeepLinkHandlerInterface$InAppButtonPress:Com.Galritec.Android.Fenvevo.InAppDeepLinkHandlerInterfaceInAppButtonPress",
				};
			}
			return Lookup (package_com_galritec_android_fenvevo_mappings, klass);
		}

		static global::System.Type lookup_com_galritec_android_optistream_package (string klass)
		{
			if (package_com_galritec_android_optistream_mappings == null) {
				package_com_galritec_android_optistream_mappings = new string[] {
					"com/galritec/android/optistream/OptistreamPersistanceAdapter$EventsBulk:Com.Galritec.Android.Optistream.OptistreamPersistanceAdapterEventsBulk",
				};
			}
			return Lookup (package_com_galritec_android_optistream_mappings, klass);
		}
	}
}
