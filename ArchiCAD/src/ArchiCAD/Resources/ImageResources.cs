/*
 * Loads PNG images embedded in the assembly and hands each one out as a System.Drawing Bitmap
 * through a static read-only property. Every property goes through the private Resource helper.
 * That helper builds the manifest resource name ArchiCAD.Resources.Images.<name>.png, decodes the
 * stream and returns a copy of the same size. Most properties pass their own identifier through
 * nameof, so the property name and the embedded file name must stay identical. The rest pass a
 * string literal, which lets the two differ. Nothing is cached, so every read of a property does a
 * fresh lookup and decode and returns a new Bitmap owned by the caller.
 */
using System.Drawing;

namespace ArchiCAD.Resources
{
	/// <summary>
	/// The class holds no instance state; the only thing its members share is the assembly's
	/// embedded resource table, which they read and never change. A missing or misnamed PNG is not
	/// detected when the class is first used. It surfaces only when the matching property is read,
	/// because each property is evaluated on demand.
	/// </summary>
	internal class ImageResources
	{
		/// <summary>
		/// This is the single loader behind every property. The name argument is the bare file name
		/// without folder or extension: for name = "Wall" it requests
		/// ArchiCAD.Resources.Images.Wall.png. The name is inserted verbatim, so it must not
		/// already carry the .png suffix or the namespace prefix, or the request becomes something
		/// like Images.Wall.png.png and fails.
		/// </summary>
		private static Bitmap Resource(string name)
		{
			// The resource is looked up in the assembly that contains the Resources type.
			// GetManifestResourceStream returns null rather than throwing when no resource has
			// that exact name, and the Bitmap constructor then throws on the null stream. A typo
			// therefore shows up as an exception at the property read, not as an empty image. The
			// name part is the only variable piece of the string; the prefix and extension are
			// fixed.
			var store = new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream($@"ArchiCAD.Resources.Images.{name}.png"));
			// In GDI+, a Bitmap decoded straight from a stream needs that stream kept open for as
			// long as the bitmap lives. Drawing it into a new Bitmap of the same width and height
			// gives an image with its own pixel data that no longer depends on the stream. Only
			// this copy reaches callers, sized exactly like the PNG: a 24 by 24 file gives a 24 by
			// 24 result.
			return new Bitmap(store, store.Width, store.Height);
		}

		/// <summary>
		/// From here down, each property is an expression-bodied getter, so every read calls
		/// Resource again and returns a distinct Bitmap. Two reads of AddPolygon give two objects
		/// that can be disposed independently. Code that needs the same image repeatedly pays the
		/// lookup and PNG decode on each read unless it keeps the result in a variable.
		/// nameof(AddPolygon) becomes "AddPolygon" at compile time, so this loads
		/// ArchiCAD.Resources.Images.AddPolygon.png.
		/// </summary>
		internal static Bitmap AddPolygon => Resource(nameof(AddPolygon));
		internal static Bitmap Beam => Resource(nameof(Beam));
		internal static Bitmap Column => Resource(nameof(Column));
		/// <summary>
		/// Renaming a property that uses nameof, such as CWBoundary, silently changes the file it
		/// asks for. The build still succeeds, and the mismatch only appears as an exception the
		/// next time the renamed property is read, unless the embedded PNG is renamed to match.
		/// </summary>
		internal static Bitmap CWBoundary => Resource(nameof(CWBoundary));
		internal static Bitmap CWBoundaryCustom => Resource(nameof(CWBoundaryCustom));
		internal static Bitmap CWPolyLine => Resource(nameof(CWPolyLine));
		internal static Bitmap CWLineSegment => Resource(nameof(CWLineSegment));
		/// <summary>
		/// Underscores are kept as part of the name: Door_Distance looks up
		/// ArchiCAD.Resources.Images.Door_Distance.png, which is a different manifest name from
		/// Images.Door.Distance.png.
		/// </summary>
		internal static Bitmap Door_Distance => Resource(nameof(Door_Distance));
		internal static Bitmap Door_Point => Resource(nameof(Door_Point));
		internal static Bitmap Component_Hatch => Resource(nameof(Component_Hatch));
		internal static Bitmap Mesh => Resource(nameof(Mesh));
		internal static Bitmap Hotlink => Resource(nameof(Hotlink));
		internal static Bitmap MorphCurve3 => Resource(nameof(MorphCurve3));
		internal static Bitmap MorphSolid => Resource(nameof(MorphSolid));
		internal static Bitmap ACObject => Resource(nameof(ACObject));
		internal static Bitmap Curve2D => Resource(nameof(Curve2D));
		internal static Bitmap PlaneRoof => Resource(nameof(PlaneRoof));
		internal static Bitmap ExShell => Resource(nameof(ExShell));
		internal static Bitmap RevolvedSmall => Resource(nameof(RevolvedSmall));
		internal static Bitmap RuledSmall => Resource(nameof(RuledSmall));
		internal static Bitmap Slab => Resource(nameof(Slab));
		internal static Bitmap Spline => Resource(nameof(Spline));
		internal static Bitmap SubtractPolygon => Resource(nameof(SubtractPolygon));
		internal static Bitmap Component_Text => Resource(nameof(Component_Text));
		internal static Bitmap Wall => Resource(nameof(Wall));
		internal static Bitmap Window_Distance => Resource(nameof(Window_Distance));
		internal static Bitmap Window_Point => Resource(nameof(Window_Point));
		internal static Bitmap Zone => Resource(nameof(Zone));

		/// <summary>
		/// This block switches to string literals, which decouples the property name from the file
		/// name: AC_Beam_PersistentParam_Icon reads ArchiCAD.Resources.Images.BeamParam.png.
		/// Renaming such a property leaves the lookup unchanged. Changing the literal or renaming
		/// the PNG must be done together.
		/// </summary>
		internal static Bitmap AC_Beam_PersistentParam_Icon => Resource("BeamParam");
		internal static Bitmap AC_Column_PersistentParam_Icon => Resource("ColumnParam");
		internal static Bitmap AC_Curtain_PersistentParam_Icon => Resource("CWParam");
		/// <summary>
		/// The Html part of this property name has no counterpart in the file; it loads
		/// DoorParam.png, the same shape as the WindowParam and WallParam literals nearby.
		/// </summary>
		internal static Bitmap AC_Door_PersistentParam_Html_Icon => Resource("DoorParam");
		internal static Bitmap AC_Hatch_PersistentParam_Icon => Resource("FillParam");
		internal static Bitmap AC_Hotlink_PersistentParam_Icon => Resource("HotlinkParam");
		/// <summary>
		/// This literal puts Param first, giving Param_HotlinkModule.png, unlike the Param-suffixed
		/// literals around it; the file name has to follow the literal, not the surrounding
		/// pattern.
		/// </summary>
		internal static Bitmap AC_HotlinkModule_PersistentParam_Icon => Resource("Param_HotlinkModule");
		internal static Bitmap AC_Mesh_PersistentParam_Icon => Resource("MeshParam");
		internal static Bitmap AC_Morph_PersistentParam_Icon => Resource("MorphParam");
		/// <summary>
		/// The literal here equals the property's own name, so it loads ACObjectParam.png just as
		/// nameof would. The difference is that renaming the property would not change which file
		/// is read.
		/// </summary>
		internal static Bitmap ACObjectParam => Resource("ACObjectParam");
		internal static Bitmap AC_Polyline_PersistentParam_Icon => Resource("Curve2DParam");
		internal static Bitmap AC_Shell_PersistentParam_Icon => Resource("ShellParam");
		internal static Bitmap AC_Slab_PersistentParam_Icon => Resource("SlabParam");
		internal static Bitmap AC_Spline_PersistentParam_Icon => Resource("SplineParam");
		internal static Bitmap AC_Text_PersistentParam_Icon => Resource("TextParam");
		internal static Bitmap AC_Wall_PersistentParam_Icon => Resource("WallParam");
		internal static Bitmap AC_Window_PersistentParam_Icon => Resource("WindowParam");
		/// <summary>
		/// ZoneParam goes back to nameof, so unlike the literal entries above it, its file name is
		/// tied to its own identifier.
		/// </summary>
		internal static Bitmap ZoneParam => Resource(nameof(ZoneParam));


		/// <summary>
		/// Input_Param_ entries have _Icon counterparts further down. Input_Param_Layer and
		/// Input_Param_Layer_Icon are separate properties that read two separate files,
		/// Input_Param_Layer.png and Input_Param_Layer_Icon.png.
		/// </summary>
		internal static Bitmap Input_Param_Favorites => Resource(nameof(Input_Param_Favorites));
		internal static Bitmap Input_Param_HotlinkModule => Resource(nameof(Input_Param_HotlinkModule));
		internal static Bitmap Input_Param_HotlinkModule_Icon => Resource(nameof(Input_Param_HotlinkModule_Icon));
		internal static Bitmap Input_Param_Font => Resource(nameof(Input_Param_Font));
		internal static Bitmap Input_Param_Viewpoint => Resource(nameof(Input_Param_Viewpoint));
		/// <summary>
		/// Where a property sits in this class has no effect on its lookup: ACPoint reads
		/// ACPoint.png even though it is declared among the Input_Param_ entries.
		/// </summary>
		internal static Bitmap ACPoint => Resource(nameof(ACPoint));
		internal static Bitmap Input_Param_StoryPlane => Resource(nameof(Input_Param_StoryPlane));
		/// <summary>
		/// nameof copies the identifier unchanged, digit included, so this reads
		/// Param_2DViewpoint.png.
		/// </summary>
		internal static Bitmap Param_2DViewpoint => Resource(nameof(Param_2DViewpoint));
		internal static Bitmap Param_Story => Resource(nameof(Param_Story));
		internal static Bitmap Input_Param_BMaterial => Resource(nameof(Input_Param_BMaterial));
		internal static Bitmap Input_Param_Composite => Resource(nameof(Input_Param_Composite));
		internal static Bitmap Input_Param_FillPattern => Resource(nameof(Input_Param_FillPattern));
		internal static Bitmap Input_Param_Layer => Resource(nameof(Input_Param_Layer));
		internal static Bitmap Input_Param_LineType => Resource(nameof(Input_Param_LineType));
		internal static Bitmap Input_Param_Surface => Resource(nameof(Input_Param_Surface));
		internal static Bitmap Input_Param_Pen => Resource(nameof(Input_Param_Pen));
		internal static Bitmap Input_Param_Profile => Resource(nameof(Input_Param_Profile));
		internal static Bitmap Input_Param_ZoneCat => Resource(nameof(Input_Param_ZoneCat));
		internal static Bitmap Param_BuildingMat => Resource(nameof(Param_BuildingMat));
		internal static Bitmap Param_Composite => Resource(nameof(Param_Composite));
		internal static Bitmap Param_FillPattern => Resource(nameof(Param_FillPattern));
		internal static Bitmap Param_Layer => Resource(nameof(Param_Layer));
		internal static Bitmap Param_LineType => Resource(nameof(Param_LineType));
		internal static Bitmap Param_Surface => Resource(nameof(Param_Surface));
		internal static Bitmap Param_Pen => Resource(nameof(Param_Pen));
		/// <summary>
		/// The trailing digit belongs to the identifier, so this reads Param_Profile4.png. Resource
		/// has no fallback, so a file named Param_Profile.png would not be picked up here.
		/// </summary>
		internal static Bitmap Param_Profile4 => Resource(nameof(Param_Profile4));

		/// <summary>
		/// Each Param_Settings_ entry maps to one file of the same name. The order of these
		/// declarations has no effect on which file each one loads.
		/// </summary>
		internal static Bitmap Param_Settings_Beam => Resource(nameof(Param_Settings_Beam));
		internal static Bitmap Param_Settings_Column => Resource(nameof(Param_Settings_Column));
		internal static Bitmap Param_Settings_CWFrame => Resource(nameof(Param_Settings_CWFrame));
		internal static Bitmap Param_Settings_CWPanel => Resource(nameof(Param_Settings_CWPanel));
		internal static Bitmap Param_Settings_CWScheme => Resource(nameof(Param_Settings_CWScheme));
		internal static Bitmap Param_Settings_CW => Resource(nameof(Param_Settings_CW));
		internal static Bitmap Param_Settings_Door => Resource(nameof(Param_Settings_Door));
		internal static Bitmap Param_Settings_Hotlink => Resource(nameof(Param_Settings_Hotlink));
		internal static Bitmap Param_Settings_Fill => Resource(nameof(Param_Settings_Fill));
		internal static Bitmap Param_Settings_Mesh => Resource(nameof(Param_Settings_Mesh));
		internal static Bitmap Param_Settings_Morph => Resource(nameof(Param_Settings_Morph));
		internal static Bitmap Param_Settings_Object => Resource(nameof(Param_Settings_Object));
		internal static Bitmap Param_Settings_Polyline => Resource(nameof(Param_Settings_Polyline));
		internal static Bitmap Param_Settings_Property => Resource(nameof(Param_Settings_Property));
		/// <summary>
		/// ErrorIcon loads ErrorIcon.png like any other entry. If that file is missing, reading it
		/// throws like any other, since Resource has no substitute image to fall back on.
		/// </summary>
		internal static Bitmap ErrorIcon => Resource(nameof(ErrorIcon));
		internal static Bitmap Param_Settings_Roof => Resource(nameof(Param_Settings_Roof));
		/// <summary>
		/// The word order here is Settings_Param_General, the reverse of the neighbouring
		/// Param_Settings_ names. Because nameof is used, the embedded file must be called
		/// Settings_Param_General.png exactly.
		/// </summary>
		internal static Bitmap Settings_Param_General => Resource(nameof(Settings_Param_General));
		internal static Bitmap Param_Settings_ShellExtr => Resource(nameof(Param_Settings_ShellExtr));
		internal static Bitmap Param_Settings_ShellRev => Resource(nameof(Param_Settings_ShellRev));
		internal static Bitmap Param_Settings_Shell => Resource(nameof(Param_Settings_Shell));
		internal static Bitmap Param_Settings_Slab => Resource(nameof(Param_Settings_Slab));
		internal static Bitmap Param_Settings_Spline => Resource(nameof(Param_Settings_Spline));
		internal static Bitmap Param_Settings_Wall => Resource(nameof(Param_Settings_Wall));
		internal static Bitmap Param_Settings_Window => Resource(nameof(Param_Settings_Window));
		internal static Bitmap Param_Settings_Zone => Resource(nameof(Param_Settings_Zone));

		/// <summary>
		/// Each entry here adds _Icon to an Input_Param_ name declared earlier, and each opens its
		/// own file. Replacing only one PNG of such a pair changes one property and leaves its
		/// partner untouched.
		/// </summary>
		internal static Bitmap Input_Param_BMaterial_Icon => Resource(nameof(Input_Param_BMaterial_Icon));
		internal static Bitmap Input_Param_Composite_Icon => Resource(nameof(Input_Param_Composite_Icon));
		internal static Bitmap Input_Param_FillPattern_Icon => Resource(nameof(Input_Param_FillPattern_Icon));
		internal static Bitmap Input_Param_Layer_Icon => Resource(nameof(Input_Param_Layer_Icon));
		internal static Bitmap Input_Param_LineType_Icon => Resource(nameof(Input_Param_LineType_Icon));
		internal static Bitmap Input_Param_Surface_Icon => Resource(nameof(Input_Param_Surface_Icon));
		internal static Bitmap Input_Param_Pen_Icon => Resource(nameof(Input_Param_Pen_Icon));
		internal static Bitmap Input_Param_Profile_Icon => Resource(nameof(Input_Param_Profile_Icon));
		internal static Bitmap Input_Param_ZoneCat_Icon => Resource(nameof(Input_Param_ZoneCat_Icon));
		internal static Bitmap Input_Param_Favorites_Icon => Resource(nameof(Input_Param_Favorites_Icon));
		internal static Bitmap Input_Param_Font_Icon => Resource(nameof(Input_Param_Font_Icon));
		internal static Bitmap Input_Param_Viewpoint_Icon => Resource(nameof(Input_Param_Viewpoint_Icon));
		internal static Bitmap Input_Param_StoryPlane_Icon => Resource(nameof(Input_Param_StoryPlane_Icon));
		/// <summary>
		/// The Settings_ names vary in their suffix: Settings_Beam_General,
		/// Settings_CWPanel_Generic, and Settings_CWScheme with none. Since each uses nameof, the
		/// embedded files follow that exact spelling, and making the property names uniform would
		/// mean renaming the files too.
		/// </summary>
		internal static Bitmap Settings_Beam_General => Resource(nameof(Settings_Beam_General));
		internal static Bitmap Settings_Column_General => Resource(nameof(Settings_Column_General));
		internal static Bitmap Settings_CWFrame_General => Resource(nameof(Settings_CWFrame_General));
		internal static Bitmap Settings_CWPanel_Generic => Resource(nameof(Settings_CWPanel_Generic));
		internal static Bitmap Settings_CWScheme => Resource(nameof(Settings_CWScheme));
		internal static Bitmap Settings_CurtainWall => Resource(nameof(Settings_CurtainWall));
		internal static Bitmap Settings_Door_General => Resource(nameof(Settings_Door_General));
		internal static Bitmap Settings_Hatch_General => Resource(nameof(Settings_Hatch_General));
		internal static Bitmap Settings_Hotlink_General => Resource(nameof(Settings_Hotlink_General));
		internal static Bitmap Settings_Hotlink_ContextMenu_Keep => Resource(nameof(Settings_Hotlink_ContextMenu_Keep));
		internal static Bitmap Settings_Hotlink_ContextMenu_Adjust => Resource(nameof(Settings_Hotlink_ContextMenu_Adjust));
		internal static Bitmap Settings_Hotlink_Keep => Resource(nameof(Settings_Hotlink_Keep));
		internal static Bitmap Settings_Hotlink_Adjust => Resource(nameof(Settings_Hotlink_Adjust));
		internal static Bitmap Settings_Mesh_General => Resource(nameof(Settings_Mesh_General));
		/// <summary>
		/// MorphSettings puts the element name first, unlike the Settings_ pattern around it, and
		/// reads MorphSettings.png.
		/// </summary>
		internal static Bitmap MorphSettings => Resource(nameof(MorphSettings));
		internal static Bitmap Settings_Object_General => Resource(nameof(Settings_Object_General));
		/// <summary>
		/// The capital L in PolyLine is kept, so the lookup is for Settings_PolyLine_General.png.
		/// Manifest resource names are matched case-sensitively, so a file named
		/// Settings_Polyline_General.png would not be found.
		/// </summary>
		internal static Bitmap Settings_PolyLine_General => Resource(nameof(Settings_PolyLine_General));
		internal static Bitmap Settings_Profile => Resource(nameof(Settings_Profile));
		internal static Bitmap Settings_Property => Resource(nameof(Settings_Property));
		internal static Bitmap Settings_Roof_General => Resource(nameof(Settings_Roof_General));
		internal static Bitmap Settings_ExtrudedShell_General => Resource(nameof(Settings_ExtrudedShell_General));
		internal static Bitmap Settings_RevolvedShell_General => Resource(nameof(Settings_RevolvedShell_General));
		internal static Bitmap Settings_RuledShell_General => Resource(nameof(Settings_RuledShell_General));
		internal static Bitmap Settings_Slab_General => Resource(nameof(Settings_Slab_General));
		internal static Bitmap Settings_Spline => Resource(nameof(Settings_Spline));
		internal static Bitmap Settings_Text => Resource(nameof(Settings_Text));
		internal static Bitmap Settings_Wall_General => Resource(nameof(Settings_Wall_General));
		internal static Bitmap Settings_Window_General => Resource(nameof(Settings_Window_General));
		internal static Bitmap Settings_Zone => Resource(nameof(Settings_Zone));

		/// <summary>
		/// The _deco entries follow the same one-property-one-file rule; Beam_deco, for example,
		/// loads Beam_deco.png with a lowercase d.
		/// </summary>
		internal static Bitmap Beam_deco => Resource(nameof(Beam_deco));
		internal static Bitmap Column_deco => Resource(nameof(Column_deco));
		internal static Bitmap CW_deco => Resource(nameof(CW_deco));
		internal static Bitmap Door_deco => Resource(nameof(Door_deco));
		/// <summary>
		/// This name carries an extra _blue suffix, so its file is ExShell_deco_blue.png; no plain
		/// ExShell_deco property is declared.
		/// </summary>
		internal static Bitmap ExShell_deco_blue => Resource(nameof(ExShell_deco_blue));
		internal static Bitmap Fill_deco => Resource(nameof(Fill_deco));
		internal static Bitmap Hotlink_deco => Resource(nameof(Hotlink_deco));
		internal static Bitmap Mesh_deco => Resource(nameof(Mesh_deco));
		internal static Bitmap Morph_deco => Resource(nameof(Morph_deco));
		internal static Bitmap ACObject_deco => Resource(nameof(ACObject_deco));
		internal static Bitmap Curve2D_deco => Resource(nameof(Curve2D_deco));
		internal static Bitmap RevolvedSmall_deco => Resource(nameof(RevolvedSmall_deco));
		internal static Bitmap PlaneRoof_deco => Resource(nameof(PlaneRoof_deco));
		internal static Bitmap RuledSmall_deco => Resource(nameof(RuledSmall_deco));
		internal static Bitmap Slab_deco => Resource(nameof(Slab_deco));
		internal static Bitmap Spline_deco => Resource(nameof(Spline_deco));
		/// <summary>
		/// Text_Deco capitalises Deco, while every other entry in this run uses lowercase deco.
		/// Because the match is case-sensitive, the file must be Text_Deco.png, and changing the
		/// casing on only one side breaks the lookup.
		/// </summary>
		internal static Bitmap Text_Deco => Resource(nameof(Text_Deco));
		internal static Bitmap Wall_deco => Resource(nameof(Wall_deco));
		internal static Bitmap Window_deco => Resource(nameof(Window_deco));
		internal static Bitmap Zone_deco => Resource(nameof(Zone_deco));

		/// <summary>
		/// The _extract entries add that suffix to Settings_ names, and each opens its own PNG;
		/// this one reads Settings_Beam_General_extract.png.
		/// </summary>
		internal static Bitmap Settings_Beam_General_extract => Resource(nameof(Settings_Beam_General_extract));
		internal static Bitmap Settings_Column_General_extract => Resource(nameof(Settings_Column_General_extract));
		internal static Bitmap Settings_CurtainWall_extract => Resource(nameof(Settings_CurtainWall_extract));
		internal static Bitmap Settings_CWFrame_extract => Resource(nameof(Settings_CWFrame_extract));
		internal static Bitmap Settings_CWPanel_extract => Resource(nameof(Settings_CWPanel_extract));
		internal static Bitmap Settings_CWScheme_extract => Resource(nameof(Settings_CWScheme_extract));
		internal static Bitmap Settings_Door_extract => Resource(nameof(Settings_Door_extract));
		internal static Bitmap Settings_Hatch_extract => Resource(nameof(Settings_Hatch_extract));
		internal static Bitmap Settings_Hotlink_extract => Resource(nameof(Settings_Hotlink_extract));
		internal static Bitmap Settings_Mesh_extract => Resource(nameof(Settings_Mesh_extract));
		internal static Bitmap Settings_Morph_extract => Resource(nameof(Settings_Morph_extract));
		internal static Bitmap Settings_Object_extract => Resource(nameof(Settings_Object_extract));
		internal static Bitmap Settings_PolyLine_extract => Resource(nameof(Settings_PolyLine_extract));
		internal static Bitmap Settings_Property_extract => Resource(nameof(Settings_Property_extract));
		internal static Bitmap Settings_Roof_extract => Resource(nameof(Settings_Roof_extract));
		internal static Bitmap Settings_ExtrudedShell_extract => Resource(nameof(Settings_ExtrudedShell_extract));
		/// <summary>
		/// Settings_RevolvedShell_General_extract here and Settings_RevolvedShell_extract further
		/// down are two properties that load two different files; editing one image does not affect
		/// the other.
		/// </summary>
		internal static Bitmap Settings_RevolvedShell_General_extract => Resource(nameof(Settings_RevolvedShell_General_extract));
		internal static Bitmap Settings_RuledShell_extract => Resource(nameof(Settings_RuledShell_extract));
		internal static Bitmap Settings_Slab_extract => Resource(nameof(Settings_Slab_extract));
		internal static Bitmap Settings_Spline_extract => Resource(nameof(Settings_Spline_extract));
		/// <summary>
		/// Text_Extract_Settings reverses the word order used in the rest of this run, and its file
		/// name follows it: Text_Extract_Settings.png.
		/// </summary>
		internal static Bitmap Text_Extract_Settings => Resource(nameof(Text_Extract_Settings));
		internal static Bitmap Settings_Wall_extract => Resource(nameof(Settings_Wall_extract));
		internal static Bitmap Settings_Window_extract => Resource(nameof(Settings_Window_extract));
		internal static Bitmap Settings_Zone_extract => Resource(nameof(Settings_Zone_extract));

		internal static Bitmap Menu_Preview => Resource(nameof(Menu_Preview));
		internal static Bitmap ACObjectLarge => Resource(nameof(ACObjectLarge));
		internal static Bitmap DoorLarge => Resource(nameof(DoorLarge));
		internal static Bitmap WindowLarge => Resource(nameof(WindowLarge));
		/// <summary>
		/// ACIcon and ACSmallIcon pass literals that share nothing with their property names, so
		/// their files are 128.png and 128_16x16.png under the Images folder.
		/// </summary>
		internal static Bitmap ACIcon => Resource("128");
		internal static Bitmap ACSmallIcon => Resource("128_16x16");
		internal static Bitmap AllParametersData => Resource(nameof(AllParametersData));
		internal static Bitmap LibraryPart => Resource(nameof(LibraryPart));
		internal static Bitmap Morph => Resource(nameof(Morph));
		/// <summary>
		/// This literal mapping is declared apart from the earlier PersistentParam block and reads
		/// PlaneRoofParam.png. PolyRoofParam, two lines below, reads its own name through nameof.
		/// </summary>
		internal static Bitmap AC_Roof_PersistentParam_Icon => Resource("PlaneRoofParam");
		internal static Bitmap PolyRoof => Resource(nameof(PolyRoof));
		internal static Bitmap PolyRoofParam => Resource(nameof(PolyRoofParam));
		internal static Bitmap Input_Param_LibPart => Resource(nameof(Input_Param_LibPart));
		internal static Bitmap Input_Param_LibPart_Icon => Resource(nameof(Input_Param_LibPart_Icon));
		internal static Bitmap Input_Param_StoryPlane_More => Resource(nameof(Input_Param_StoryPlane_More));
		internal static Bitmap Input_Param_StoryPlane_One => Resource(nameof(Input_Param_StoryPlane_One));
		/// <summary>
		/// The property names of these six entries do not reveal their files. The Beam, Colu and
		/// Wall entries read Input_Profile_Beam.png, Input_Profile_Colu.png and
		/// Input_Profile_Wall.png. The Slab, Shell and Roof entries read Input_Composite_Slab.png,
		/// Input_Composite_Shell.png and Input_Composite_Roof.png.
		/// </summary>
		internal static Bitmap Input_Param_Beam => Resource("Input_Profile_Beam");
		internal static Bitmap Input_Param_Colu => Resource("Input_Profile_Colu");
		internal static Bitmap Input_Param_Slab => Resource("Input_Composite_Slab");
		internal static Bitmap Input_Param_Shell => Resource("Input_Composite_Shell");
		internal static Bitmap Input_Param_Roof => Resource("Input_Composite_Roof");
		internal static Bitmap Input_Param_Wall => Resource("Input_Profile_Wall");
		/// <summary>
		/// The Input_Layer_ entries come in pairs (Hidden and Visible, Locked and UnLocked, Wire
		/// and Shaded), and each half has its own file. Note the capital L in
		/// Input_Layer_UnLocked.png.
		/// </summary>
		internal static Bitmap Input_Layer_Hidden => Resource(nameof(Input_Layer_Hidden));
		internal static Bitmap Input_Layer_Visible => Resource(nameof(Input_Layer_Visible));
		internal static Bitmap Input_Layer_Locked => Resource(nameof(Input_Layer_Locked));
		internal static Bitmap Input_Layer_UnLocked => Resource(nameof(Input_Layer_UnLocked));
		internal static Bitmap Input_Layer_Wire => Resource(nameof(Input_Layer_Wire));
		internal static Bitmap Input_Layer_Shaded => Resource(nameof(Input_Layer_Shaded));
		internal static Bitmap ProfileSelector_Preview_List => Resource(nameof(ProfileSelector_Preview_List));
		internal static Bitmap ProfileSelector_Preview_Thumbnails => Resource(nameof(ProfileSelector_Preview_Thumbnails));

		/// <summary>
		/// Each of these reads a file named after its property. Connected here and Connected_24x24
		/// further down are two separate files.
		/// </summary>
		internal static Bitmap Core => Resource(nameof(Core));
		internal static Bitmap NoCore => Resource(nameof(NoCore));
		internal static Bitmap NotConnected => Resource(nameof(NotConnected));
		internal static Bitmap Connected => Resource(nameof(Connected));
		internal static Bitmap Size_Icon => Resource(nameof(Size_Icon));
		internal static Bitmap Common_Folder_Grey => Resource(nameof(Common_Folder_Grey));
		internal static Bitmap Common_Folder_Normal => Resource(nameof(Common_Folder_Normal));
		internal static Bitmap LibPart_Selector_BuiltInLibraries => Resource(nameof(LibPart_Selector_BuiltInLibraries));
		internal static Bitmap LibPart_Selector_EmbeddedLibraries => Resource(nameof(LibPart_Selector_EmbeddedLibraries));
		internal static Bitmap LibPart_Selector_LinkedLibraries => Resource(nameof(LibPart_Selector_LinkedLibraries));
		internal static Bitmap LibPart_Selector_TWServerLibraries => Resource(nameof(LibPart_Selector_TWServerLibraries));
		internal static Bitmap Settings_Wall_Basic => Resource(nameof(Settings_Wall_Basic));
		internal static Bitmap Settings_Wall_Profile => Resource(nameof(Settings_Wall_Profile));
		internal static Bitmap Settings_Wall_Composite => Resource(nameof(Settings_Wall_Composite));
		internal static Bitmap Settings_Wall_ContextMenu_Slanted => Resource(nameof(Settings_Wall_ContextMenu_Slanted));
		internal static Bitmap Settings_Wall_ContextMenu_Trapezoid => Resource(nameof(Settings_Wall_ContextMenu_Trapezoid));
		internal static Bitmap Settings_Wall_ContextMenu_Basic => Resource(nameof(Settings_Wall_ContextMenu_Basic));
		internal static Bitmap Settings_Wall_ContextMenu_Composite => Resource(nameof(Settings_Wall_ContextMenu_Composite));
		internal static Bitmap Settings_Wall_ContextMenu_Profile => Resource(nameof(Settings_Wall_ContextMenu_Profile));
		/// <summary>
		/// Literal mappings reappear in this run: AC_Beam_Settings_Comp_Rectangular_Icon reads
		/// Settings_Beam_Rectangular.png. Its neighbours Settings_Beam_Profile and the
		/// Settings_Beam_ContextMenu_ entries use nameof instead.
		/// </summary>
		internal static Bitmap AC_Beam_Settings_Comp_Rectangular_Icon => Resource("Settings_Beam_Rectangular");
		internal static Bitmap Settings_Beam_Profile => Resource(nameof(Settings_Beam_Profile));
		internal static Bitmap Settings_Beam_ContextMenu_Rectangular => Resource(nameof(Settings_Beam_ContextMenu_Rectangular));
		internal static Bitmap Settings_Beam_ContextMenu_Circular => Resource(nameof(Settings_Beam_ContextMenu_Circular));
		internal static Bitmap Settings_Beam_ContextMenu_Profile => Resource(nameof(Settings_Beam_ContextMenu_Profile));
		/// <summary>
		/// These three column entries share the literal shape Settings_Column_&lt;shape&gt;.png;
		/// AC_Column_Settings_Comp_Circular_Icon, for example, loads Settings_Column_Circular.png.
		/// The Settings_Column_ContextMenu_ properties below read their own, differently named
		/// files.
		/// </summary>
		internal static Bitmap AC_Column_Settings_Comp_Rectangular_Icon => Resource("Settings_Column_Rectangular");
		internal static Bitmap AC_Column_Settings_Comp_Circular_Icon => Resource("Settings_Column_Circular");
		internal static Bitmap AC_Column_Settings_Comp_Profile_Icon => Resource("Settings_Column_Profile");
		internal static Bitmap Settings_Column_ContextMenu_Rectangular => Resource(nameof(Settings_Column_ContextMenu_Rectangular));
		internal static Bitmap Settings_Column_ContextMenu_Circular => Resource(nameof(Settings_Column_ContextMenu_Circular));
		internal static Bitmap Settings_Column_ContextMenu_Profile => Resource(nameof(Settings_Column_ContextMenu_Profile));
		internal static Bitmap Settings_Slab_Basic => Resource(nameof(Settings_Slab_Basic));
		internal static Bitmap Settings_Slab_Composite => Resource(nameof(Settings_Slab_Composite));
		internal static Bitmap Settings_Slab_ContextMenu_Basic => Resource(nameof(Settings_Slab_ContextMenu_Basic));
		internal static Bitmap Settings_Slab_ContextMenu_Composite => Resource(nameof(Settings_Slab_ContextMenu_Composite));
		internal static Bitmap Settings_Roof_Basic => Resource(nameof(Settings_Roof_Basic));
		internal static Bitmap Settings_Roof_Composite => Resource(nameof(Settings_Roof_Composite));
		internal static Bitmap Settings_Roof_ContextMenu_Basic => Resource(nameof(Settings_Roof_ContextMenu_Basic));
		internal static Bitmap Settings_Roof_ContextMenu_Composite => Resource(nameof(Settings_Roof_ContextMenu_Composite));
		internal static Bitmap Settings_Hatch_Drafting => Resource(nameof(Settings_Hatch_Drafting));
		internal static Bitmap Settings_Hatch_Cover => Resource(nameof(Settings_Hatch_Cover));
		internal static Bitmap Settings_Hatch_Cut => Resource(nameof(Settings_Hatch_Cut));
		internal static Bitmap Settings_Hatch_CutBuildingMaterial => Resource(nameof(Settings_Hatch_CutBuildingMaterial));
		internal static Bitmap Settings_Hatch_ContextMenu_Cover => Resource(nameof(Settings_Hatch_ContextMenu_Cover));
		internal static Bitmap Settings_Hatch_ContextMenu_Drafting => Resource(nameof(Settings_Hatch_ContextMenu_Drafting));
		internal static Bitmap Settings_Hatch_ContextMenu_Cut => Resource(nameof(Settings_Hatch_ContextMenu_Cut));
		internal static Bitmap Settings_Hatch_ContextMenu_CutBuildingMaterial => Resource(nameof(Settings_Hatch_ContextMenu_CutBuildingMaterial));
		/// <summary>
		/// Settings_CWFrame_Buttglazed (lowercase g) and Settings_CWFrame_ContextMenu_ButtGlazed
		/// (uppercase G) spell the same word differently, and each file must match its own
		/// property's casing.
		/// </summary>
		internal static Bitmap Settings_CWFrame_Buttglazed => Resource(nameof(Settings_CWFrame_Buttglazed));
		internal static Bitmap Settings_CWFrame_ContextMenu_ButtGlazed => Resource(nameof(Settings_CWFrame_ContextMenu_ButtGlazed));
		internal static Bitmap Settings_CWFrame_ContextMenu_Generic => Resource(nameof(Settings_CWFrame_ContextMenu_Generic));
		internal static Bitmap Settings_CWFrame_ContextMenu_Invisible => Resource(nameof(Settings_CWFrame_ContextMenu_Invisible));
		internal static Bitmap Settings_CWFrame_Generic => Resource(nameof(Settings_CWFrame_Generic));
		internal static Bitmap Settings_CWFrame_Invisible => Resource(nameof(Settings_CWFrame_Invisible));
		internal static Bitmap Settings_CWFrame_LibPart => Resource(nameof(Settings_CWFrame_LibPart));
		internal static Bitmap Settings_CWPanel_General => Resource(nameof(Settings_CWPanel_General));
		internal static Bitmap Settings_CWPanel_LibPart => Resource(nameof(Settings_CWPanel_LibPart));
		/// <summary>
		/// This name uses Context rather than ContextMenu, and its file is
		/// Settings_CW_Context_LibPart.png.
		/// </summary>
		internal static Bitmap Settings_CW_Context_LibPart => Resource(nameof(Settings_CW_Context_LibPart));
		internal static Bitmap Settings_Object_ContextMenu_CreateNew => Resource(nameof(Settings_Object_ContextMenu_CreateNew));
		internal static Bitmap Settings_Object_CreateNew => Resource(nameof(Settings_Object_CreateNew));
		internal static Bitmap Settings_Object_UseExisting => Resource(nameof(Settings_Object_UseExisting));
		internal static Bitmap Settings_RevolvedShell_extract => Resource(nameof(Settings_RevolvedShell_extract));
		/// <summary>
		/// Every Favorites_ContextMenu_ property drops ContextMenu_ from its file name:
		/// Favorites_ContextMenu_Wall reads Favorites_Wall.png. Favorites_Text below uses nameof
		/// instead, so it reads Favorites_Text.png, which fits the same file pattern.
		/// </summary>
		internal static Bitmap Favorites_ContextMenu_Wall => Resource("Favorites_Wall");
		internal static Bitmap Favorites_ContextMenu_Column => Resource("Favorites_Column");
		internal static Bitmap Favorites_ContextMenu_Beam => Resource("Favorites_Beam");
		internal static Bitmap Favorites_ContextMenu_Slab => Resource("Favorites_Slab");
		internal static Bitmap Favorites_ContextMenu_Morph => Resource("Favorites_Morph");
		internal static Bitmap Favorites_ContextMenu_Roof => Resource("Favorites_Roof");
		internal static Bitmap Favorites_ContextMenu_Mesh => Resource("Favorites_Mesh");
		internal static Bitmap Favorites_ContextMenu_CurtainWall => Resource("Favorites_CurtainWall");
		internal static Bitmap Favorites_ContextMenu_Polyline => Resource("Favorites_Polyline");
		internal static Bitmap Favorites_ContextMenu_Shell => Resource("Favorites_Shell");
		internal static Bitmap Favorites_ContextMenu_Window => Resource("Favorites_Window");
		internal static Bitmap Favorites_ContextMenu_Door => Resource("Favorites_Door");
		internal static Bitmap Favorites_ContextMenu_Object => Resource("Favorites_Object");
		internal static Bitmap Favorites_ContextMenu_Fill => Resource("Favorites_Fill");
		internal static Bitmap Favorites_ContextMenu_CWFrame => Resource("Favorites_CWFrame");
		internal static Bitmap Favorites_ContextMenu_CWPanel => Resource("Favorites_CWPanel");
		internal static Bitmap Favorites_ContextMenu_CWScheme => Resource("Favorites_CWScheme");
		internal static Bitmap Favorites_ContextMenu_Spline => Resource("Favorites_Spline");
		internal static Bitmap Favorites_ContextMenu_Zone => Resource("Favorites_Zone");
		internal static Bitmap Favorites_Text => Resource(nameof(Favorites_Text));
		/// <summary>
		/// These eight entries read a Basic and a Composite file for each of the extruded, revolved
		/// and ruled variants, plus two ContextMenu files, each named exactly as its property.
		/// </summary>
		internal static Bitmap Settings_ExtrudedShell_Basic => Resource(nameof(Settings_ExtrudedShell_Basic));
		internal static Bitmap Settings_ExtrudedShell_Composite => Resource(nameof(Settings_ExtrudedShell_Composite));
		internal static Bitmap Settings_RevolvedShell_Basic => Resource(nameof(Settings_RevolvedShell_Basic));
		internal static Bitmap Settings_RevolvedShell_Composite => Resource(nameof(Settings_RevolvedShell_Composite));
		internal static Bitmap Settings_RuledShell_Basic => Resource(nameof(Settings_RuledShell_Basic));
		internal static Bitmap Settings_RuledShell_Composite => Resource(nameof(Settings_RuledShell_Composite));
		internal static Bitmap Settings_Shell_ContextMenu_Basic => Resource(nameof(Settings_Shell_ContextMenu_Basic));
		internal static Bitmap Settings_Shell_ContextMenu_Composite => Resource(nameof(Settings_Shell_ContextMenu_Composite));

		internal static Bitmap Attr_Selector_BM_Fill => Resource(nameof(Attr_Selector_BM_Fill));
		internal static Bitmap Attr_Selector_BM_Material => Resource(nameof(Attr_Selector_BM_Material));
		internal static Bitmap Attr_Selector_BM_Priority => Resource(nameof(Attr_Selector_BM_Priority));
		internal static Bitmap HasTexture => Resource(nameof(HasTexture));
		/// <summary>
		/// The par_ entries come as plain and _disabled pairs, each with its own file: par_ang
		/// loads par_ang.png and par_ang_disabled loads par_ang_disabled.png. Resource applies no
		/// greying or other change to the pixels, so a disabled look has to come from reading the
		/// other property.
		/// </summary>
		internal static Bitmap par_ang => Resource(nameof(par_ang));
		internal static Bitmap par_ang_disabled => Resource(nameof(par_ang_disabled));
		internal static Bitmap par_bool => Resource(nameof(par_bool));
		internal static Bitmap par_bool_disabled => Resource(nameof(par_bool_disabled));
		internal static Bitmap par_fill => Resource(nameof(par_fill));
		internal static Bitmap par_fill_disabled => Resource(nameof(par_fill_disabled));
		internal static Bitmap par_int => Resource(nameof(par_int));
		internal static Bitmap par_int_disabled => Resource(nameof(par_int_disabled));
		internal static Bitmap par_len => Resource(nameof(par_len));
		internal static Bitmap par_len_disabled => Resource(nameof(par_len_disabled));
		internal static Bitmap par_line => Resource(nameof(par_line));
		internal static Bitmap par_line_disabled => Resource(nameof(par_line_disabled));
		internal static Bitmap par_mat => Resource(nameof(par_mat));
		internal static Bitmap par_mat_disabled => Resource(nameof(par_mat_disabled));
		internal static Bitmap par_pen => Resource(nameof(par_pen));
		internal static Bitmap par_pen_disabled => Resource(nameof(par_pen_disabled));
		internal static Bitmap par_real => Resource(nameof(par_real));
		internal static Bitmap par_real_disabled => Resource(nameof(par_real_disabled));
		internal static Bitmap par_text => Resource(nameof(par_text));
		internal static Bitmap par_text_disabled => Resource(nameof(par_text_disabled));
		internal static Bitmap par_bmat => Resource(nameof(par_bmat));
		internal static Bitmap par_bmat_disabled => Resource(nameof(par_bmat_disabled));
		internal static Bitmap par_profil => Resource(nameof(par_profil));
		internal static Bitmap par_profil_disabled => Resource(nameof(par_profil_disabled));
		internal static Bitmap InfoIcon => Resource(nameof(InfoIcon));
		internal static Bitmap WarningIcon => Resource(nameof(WarningIcon));
		internal static Bitmap RightArrowIcon => Resource(nameof(RightArrowIcon));
		internal static Bitmap PropertyDialog_ElementClassification => Resource(nameof(PropertyDialog_ElementClassification));
		internal static Bitmap PropertyDialog_Search => Resource(nameof(PropertyDialog_Search));
		/// <summary>
		/// Each AC_Deconstruct_..._Comp_Selector_Image property reads a
		/// SurfaceTypes&lt;element&gt;.png file; AC_Deconstruct_Wall_Comp_Selector_Image, for
		/// example, gives SurfaceTypesWall.png.
		/// </summary>
		internal static Bitmap AC_Deconstruct_Beam_Comp_Selector_Image => Resource("SurfaceTypesBeam");
		internal static Bitmap AC_Deconstruct_Column_Comp_Selector_Image => Resource("SurfaceTypesColumn");
		internal static Bitmap AC_Deconstruct_Shell_Comp_Selector_Image => Resource("SurfaceTypesShell");
		internal static Bitmap AC_Deconstruct_Mesh_Comp_Selector_Image => Resource("SurfaceTypesMesh");
		internal static Bitmap AC_Deconstruct_Roof_Comp_Selector_Image => Resource("SurfaceTypesRoof");
		internal static Bitmap AC_Deconstruct_Slab_Comp_Selector_Image => Resource("SurfaceTypesSlab");
		internal static Bitmap AC_Deconstruct_Wall_Comp_Selector_Image => Resource("SurfaceTypesWall");
		internal static Bitmap AC_Deconstruct_Zone_Comp_Selector_Image => Resource("SurfaceTypesZone");
		internal static Bitmap Test_Comp_CGenerator => Resource(nameof(Test_Comp_CGenerator));
		/// <summary>
		/// These nine properties carry an RL suffix that their file names lack:
		/// Settings_Wall_ContextMenu_BasicOutsideRL reads
		/// Settings_Wall_ContextMenu_BasicOutside.png. No property in this class is named without
		/// the suffix, so these literals are the only route to those files.
		/// </summary>
		internal static Bitmap Settings_Wall_ContextMenu_BasicOutsideRL => Resource("Settings_Wall_ContextMenu_BasicOutside");
		internal static Bitmap Settings_Wall_ContextMenu_BasicCenterRL => Resource("Settings_Wall_ContextMenu_BasicCenter");
		internal static Bitmap Settings_Wall_ContextMenu_BasicInsideRL => Resource("Settings_Wall_ContextMenu_BasicInside");
		internal static Bitmap Settings_Wall_ContextMenu_CompositeOutsideRL => Resource("Settings_Wall_ContextMenu_CompositeOutside");
		internal static Bitmap Settings_Wall_ContextMenu_CompositeCenterRL => Resource("Settings_Wall_ContextMenu_CompositeCenter");
		internal static Bitmap Settings_Wall_ContextMenu_CompositeInsideRL => Resource("Settings_Wall_ContextMenu_CompositeInside");
		internal static Bitmap Settings_Wall_ContextMenu_CompositeCoreOutsideRL => Resource("Settings_Wall_ContextMenu_CompositeCoreOutside");
		internal static Bitmap Settings_Wall_ContextMenu_CompositeCoreCenterRL => Resource("Settings_Wall_ContextMenu_CompositeCoreCenter");
		internal static Bitmap Settings_Wall_ContextMenu_CompositeCoreInsideRL => Resource("Settings_Wall_ContextMenu_CompositeCoreInside");

		/// <summary>
		/// File icons use short literals: GrasshopperFileIcon reads GHFile.png,
		/// GrasshopperXMLFileIcon reads GHXFile.png and UnknownFileIcon reads UnknownFile.png.
		/// </summary>
		internal static Bitmap GrasshopperFileIcon => Resource("GHFile");
		internal static Bitmap GrasshopperXMLFileIcon => Resource("GHXFile");
		internal static Bitmap UnknownFileIcon => Resource("UnknownFile");

		internal static Bitmap AC_Logo => Resource(nameof(AC_Logo));
		internal static Bitmap Element_Preview => Resource(nameof(Element_Preview));

		internal static Bitmap AC_Logo_Small => Resource(nameof(AC_Logo_Small));
		internal static Bitmap Connect_Document => Resource(nameof(Connect_Document));
		/// <summary>
		/// The 24x24 in names such as Info_24x24 is only part of the identifier. Resource returns
		/// whatever size the PNG has, so the pixel dimensions come from the file, not from the
		/// name.
		/// </summary>
		internal static Bitmap Info_24x24 => Resource(nameof(Info_24x24));
		internal static Bitmap NoDocument_Warning => Resource(nameof(NoDocument_Warning));
		internal static Bitmap Connected_24x24 => Resource(nameof(Connected_24x24));
		internal static Bitmap Not_Connected_24x24 => Resource(nameof(Not_Connected_24x24));
		internal static Bitmap Port_Number => Resource(nameof(Port_Number));

		internal static Bitmap Get_Property_Settings => Resource(nameof(Get_Property_Settings));

		/// <summary>
		/// The beam cut entries form StartCut and EndCut sets of Custom, Horizontal and Vertical:
		/// six files named exactly as the properties.
		/// </summary>
		internal static Bitmap Settings_Beam_ContextMenu_EndCut_Custom => Resource(nameof(Settings_Beam_ContextMenu_EndCut_Custom));
		internal static Bitmap Settings_Beam_ContextMenu_EndCut_Horizontal => Resource(nameof(Settings_Beam_ContextMenu_EndCut_Horizontal));
		internal static Bitmap Settings_Beam_ContextMenu_EndCut_Vertical => Resource(nameof(Settings_Beam_ContextMenu_EndCut_Vertical));
		internal static Bitmap Settings_Beam_ContextMenu_StartCut_Custom => Resource(nameof(Settings_Beam_ContextMenu_StartCut_Custom));
		internal static Bitmap Settings_Beam_ContextMenu_StartCut_Horizontal => Resource(nameof(Settings_Beam_ContextMenu_StartCut_Horizontal));
		internal static Bitmap Settings_Beam_ContextMenu_StartCut_Vertical => Resource(nameof(Settings_Beam_ContextMenu_StartCut_Vertical));
		internal static Bitmap Util_Beam_Column_Sorter => Resource(nameof(Util_Beam_Column_Sorter));

		/// <summary>
		/// Door here and Window at the end read Door.png and Window.png through nameof. They are
		/// separate files from Door_Point, Door_Distance, Window_Point and Window_Distance near the
		/// top.
		/// </summary>
		internal static Bitmap Door => Resource(nameof(Door));
		internal static Bitmap Favorites_InnerPost => Resource(nameof(Favorites_InnerPost));
		internal static Bitmap Favorites_Railing => Resource(nameof(Favorites_Railing));
		internal static Bitmap Favorites_RailingBaluster => Resource(nameof(Favorites_RailingBaluster));
		internal static Bitmap Favorites_RailingHandrail => Resource(nameof(Favorites_RailingHandrail));
		internal static Bitmap Favorites_RailingNode => Resource(nameof(Favorites_RailingNode));
		internal static Bitmap Favorites_RailingPanel => Resource(nameof(Favorites_RailingPanel));
		internal static Bitmap Favorites_RailingPost => Resource(nameof(Favorites_RailingPost));
		internal static Bitmap Favorites_RailingRail => Resource(nameof(Favorites_RailingRail));
		internal static Bitmap Favorites_RailingSegment => Resource(nameof(Favorites_RailingSegment));
		internal static Bitmap Favorites_RailingToprail => Resource(nameof(Favorites_RailingToprail));
		internal static Bitmap Favorites_RailingToprailConnection => Resource(nameof(Favorites_RailingToprailConnection));
		internal static Bitmap Favorites_RailingToprailEnd => Resource(nameof(Favorites_RailingToprailEnd));
		internal static Bitmap Favorites_Stair => Resource(nameof(Favorites_Stair));
		internal static Bitmap Favorites_StairRiser => Resource(nameof(Favorites_StairRiser));
		internal static Bitmap Favorites_StairTread => Resource(nameof(Favorites_StairTread));
		internal static Bitmap Favorites_Stair_Flight => Resource(nameof(Favorites_Stair_Flight));
		internal static Bitmap Favorites_Stair_Landing => Resource(nameof(Favorites_Stair_Landing));
		internal static Bitmap Favorites_Stair_StringerFlight => Resource(nameof(Favorites_Stair_StringerFlight));
		internal static Bitmap Favorites_Stair_StringerLanding => Resource(nameof(Favorites_Stair_StringerLanding));
		internal static Bitmap Param_Railing => Resource(nameof(Param_Railing));
		internal static Bitmap Param_Settings_Railing => Resource(nameof(Param_Settings_Railing));
		internal static Bitmap Param_Settings_Stair => Resource(nameof(Param_Settings_Stair));
		internal static Bitmap Param_Stair => Resource(nameof(Param_Stair));
		internal static Bitmap Railing => Resource(nameof(Railing));
		internal static Bitmap Railing_deco => Resource(nameof(Railing_deco));
		internal static Bitmap Settings_Railing => Resource(nameof(Settings_Railing));
		internal static Bitmap Settings_RailingSegment => Resource(nameof(Settings_RailingSegment));
		/// <summary>
		/// The three ContextMenu railing-segment entries and the three plain ones are six separate
		/// files. The plain one is spelled Divide while its ContextMenu partner is Divided, and
		/// each file must match its own spelling.
		/// </summary>
		internal static Bitmap Settings_RailingSegment_ContextMenu_Divided => Resource(nameof(Settings_RailingSegment_ContextMenu_Divided));
		internal static Bitmap Settings_RailingSegment_ContextMenu_Equal => Resource(nameof(Settings_RailingSegment_ContextMenu_Equal));
		internal static Bitmap Settings_RailingSegment_ContextMenu_Fixed => Resource(nameof(Settings_RailingSegment_ContextMenu_Fixed));
		internal static Bitmap Settings_RailingSegment_Divide => Resource(nameof(Settings_RailingSegment_Divide));
		internal static Bitmap Settings_RailingSegment_Equal => Resource(nameof(Settings_RailingSegment_Equal));
		internal static Bitmap Settings_RailingSegment_Fixed => Resource(nameof(Settings_RailingSegment_Fixed));
		internal static Bitmap Settings_Railing_extract => Resource(nameof(Settings_Railing_extract));
		internal static Bitmap Settings_Stair => Resource(nameof(Settings_Stair));
		internal static Bitmap Settings_Stair_extract => Resource(nameof(Settings_Stair_extract));
		internal static Bitmap Stair => Resource(nameof(Stair));
		internal static Bitmap Stair_deco => Resource(nameof(Stair_deco));
		/// <summary>
		/// Like every entry above, reading Window opens ArchiCAD.Resources.Images.Window.png again
		/// and returns a new Bitmap each time.
		/// </summary>
		internal static Bitmap Window => Resource(nameof(Window));
  }
}
