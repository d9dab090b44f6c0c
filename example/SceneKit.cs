// The start's scene kit: stands in for the Unity editor's scene building and Inspector filling.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using StandIn;

public static class SceneKit
{
	static readonly Assembly engine = typeof(GameObject).Assembly;
	/// <summary>
	/// Only components from this assembly are filled; engine components are left as they are.
	/// </summary>
	static readonly Assembly game = typeof(WebLogic).Assembly;

	// GameObject fields the scripts call GetComponent<T>() on: the object filling such a field gets T ("Class.field:T").
	static readonly string needsTable =
		"totalALL_as_btn.total_danqi_show_obj:auto_scale Panel_login_register.Panel_about_obj:Panel_about Panel_login_register.Panel_help_obj:Panel_help " +
		"Panel_login_register.Panel_login_change_Code___obj:Panel_Login_Change_Code Panel_praise.Panel_chooseMap:chooseMap02 Panel_quit.Panel_chooseMap:chooseMap02 " +
		"Panel_quit.totalALL_net_obj:totalALL_net Panel_result.nameLabel:UILabel Panel_result.gameTimeLabel:UILabel Panel_result.incomeLabel:UILabel " +
		"Panel_result.Panel_chooseMap:chooseMap02 pause_game_contrl.Panel_gameBtn:Car_btn_contrl_net pause_game_contrl.totalALL_net_obj:totalALL_net " +
		"pause_game_contrl.Panel_setup:Panel_setup quitGameRace_Ask.Panel_chooseMap:chooseMap02 ranking_list.Panel_chooseMap:chooseMap02 ranking_list.ALL_game_SOUND:Billboard " +
		"update_Uilabel.Panel_ranking_list:ranking_list Panel_login.Panel_chooseMap:chooseMap02 Panel_login.Panel_about_obj:Panel_about Panel_login.Panel_help_obj:Panel_help " +
		"Panel_login.Panel_login_register_01:Panel_login_register Panel_login.Panel_login_change_Code___obj:Panel_Login_Change_Code chooseMap02.totalALL_net_obj:totalALL_net " +
		"chooseMap02.input_name:UIInput chooseMap02.Panel_ranking_list:ranking_list chooseMap02.touch_BoxCollider:BoxCollider chooseMap02.Panel_setup:Panel_setup " +
		"chooseMap02.Panel_help_obj:Panel_help chooseMap02.Panel_achieve_list:achieve_list chooseMap02.Scroll_View_Map_info:UIPanel chooseMap02.Panel_shop_01:Panel_shop " +
		"chooseMap02.Panel_shop_02:Panel_shop chooseMap02.Panel_login_change_Code___obj:Panel_Login_Change_Code chooseMap02.Panel_about_obj:Panel_about " +
		"chooseMap02.Panel_chooseCar:chooseCar03 Panel_give_money.Panel_chooseMap:chooseMap02 Panel_help.Panel_chooseMap:chooseMap02 startMatch.startnb3:scale_contrl " +
		"startMatch.startnb2:scale_contrl startMatch.startnb1:scale_contrl startMatch.start:scale_contrl chooseCar03.totalALL_net_obj:totalALL_net " +
		"chooseCar03.Panel_Modify_Car:Car_modify chooseCar03.Panel_chooseMap:chooseMap02 chooseCar03.Panel_shop_01:Panel_shop chooseCar03.Panel_shop_02:Panel_shop " +
		"chooseCar03.Panel_Car_introduce:car_introduce Panel_setup.Panel_chooseMap:chooseMap02 Panel_setup.total_all_obj:totalALL_net Panel_setup.Garvity_ScrollBar:UIScrollBar " +
		"Panel_shop.IAP_Obj:IAPTools Panel_shop.Panel_chooseMap:chooseMap02 Panel_shop.Panel_chooseCar:chooseCar03 Panel_shop.Panel_Modify_Car:Car_modify " +
		"Panel_tutorial.Panel_reStartGameRace_Ask:reStartGameRace_Ask Panel_tutorial.Panel_chooseMap:chooseMap02 contrl_show_result.rank_01_player_show_things:UILabel " +
		"contrl_show_result.income_label:UILabel contrl_show_result.rank_02_player_show_things:UILabel contrl_show_result.rank_03_player_show_things:UILabel " +
		"contrl_show_result.rank_04_player_show_things:UILabel contrl_show_result.rank_05_player_show_things:UILabel contrl_show_result.rank_06_player_show_things:UILabel " +
		"result_contrl.Panel_gameBtn:Car_btn_contrl_net achieve_list.Panel_chooseMap:chooseMap02 achieve_list.Panel_achieve_small_introduce:achieve_small_introduce " +
		"Car_modify.IAPObj:IAPTools Car_modify.ALL_game_SOUND:totalALL_net Car_modify.Panel_chooseCar02:chooseCar02 chooseCar02.totalALL_net_obj:totalALL_net " +
		"chooseCar02.Panel_Car_modify:Car_modify Car_btn_contrl_net.back_count_num:scale_contrl Car_btn_contrl_net.Panel_tutorial_obj:Panel_tutorial " +
		"Car_btn_contrl_net.Scroll_View_for_mask:UIPanel Car_btn_contrl_net.totalALL_net_obj:totalALL_net Car_btn_contrl_net.mainCamera:SmoothFollow " +
		"Splash.Wheels:auto_rotate Car_btn_contrl_net.game_time_label:UILabel Car_btn_contrl_net.lastLap_tip:contrl_lastLap_tip Car_modify.Panel_chooseCar03:chooseCar03 Car_modify.Scroll_View_Modify_info:UIPanel DialogControl.panel_Dialog:Panel_dialog DialogControl.Panel_login_register_01:Panel_login_register DialogControl.Panel_login_change_Code___obj:Panel_Login_Change_Code";

	/// <summary>
	/// Parsed from needsTable on first use. Each entry must be 'Class.field:Type' with no spaces
	/// inside it. An unknown type name throws at that first fill, not at startup. A key listed
	/// twice gets both types.
	/// </summary>
	static Dictionary<string, List<Type>> needs;

	// Field names that point at an object of another name ("field" or "Class.field" -> object name); scene code may add more.
	public static readonly Dictionary<string, string> Alias = new Dictionary<string, string>();

	// Fields ("Class.field") the scripts set themselves while running: Fill leaves them empty.
	public static readonly HashSet<string> Empty = new HashSet<string> { "camer_mini_map.target", "Car_btn_contrl_net.local_Car" };

	public static GameObject Obj(string name, GameObject parent = null, string tag = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		if (tag != null) go.tag = tag;
		if (!active) go.SetActive(false);
		return go;
	}

	public static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

	/// <summary>
	/// The parameterless generic AddComponent&lt;T&gt;(), which Add(go, t) closes over a runtime
	/// type.
	/// </summary>
	static readonly MethodInfo addGeneric = typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes);

	public static Component Add(GameObject go, Type t) { return (Component)addGeneric.MakeGenericMethod(t).Invoke(go, null); }

	/// <summary>
	/// Reuses a component that is already there, so a field line or a second fill never adds a
	/// duplicate.
	/// </summary>
	public static Component Get(GameObject go, Type t) { Component c = go.GetComponent(t); return c != null ? c : Add(go, t); }

	// A component type by its class name: the game's scripts first, then the engine stand-in.
	public static Type TypeOf(string name)
	{
		// Game scripts win over engine types of the same name. After that come
		// 'UnityEngine.'+name, then the bare name, then any engine Component type with that simple
		// name.
		Type t = game.GetType(name) ?? engine.GetType("UnityEngine." + name) ?? engine.GetType(name);
		if (t == null) foreach (Type x in engine.GetTypes()) if (x.Name == name && typeof(Component).IsAssignableFrom(x)) return x;
		if (t == null) throw new ArgumentException("no component type " + name);
		return t;
	}

	static bool Under(GameObject go, GameObject root)
	{
		// Root counts as under itself.
		for (Transform t = go.transform; t != null; t = t.parent) if (t == root.transform) return true;
		return false;
	}

	// Descendants of root (root included), in creation order.
	public static List<GameObject> Tree(GameObject root)
	{
		List<GameObject> list = new List<GameObject>();
		// Scans every object on each call, so every Named lookup costs one pass over the whole
		// scene.
		foreach (GameObject go in Engine.AllObjects()) if (Under(go, root)) list.Add(go);
		return list;
	}

	static GameObject Named(string name, GameObject owner)
	{
		// Prefers a match under owner, so two panels can each have a child of the same name; only
		// then does it search the whole scene.
		foreach (GameObject go in Tree(owner)) if (go.name == name) return go;
		return Engine.FindAny(name);
	}

	// Objects made as new children for a field: each is that field's own, never another field's live component.
	static readonly HashSet<GameObject> fieldObjects = new HashSet<GameObject>();

	// The object holding a live component of a game script type (one the scene code built).
	static GameObject Live(Type t)
	{
		if (t == null || t.Assembly != game) return null;
		// Objects Make created for a field are skipped, so a component added to satisfy one field
		// is never handed to another. The first match in creation order wins.
		foreach (GameObject go in Engine.AllObjects()) if (go.GetComponent(t) != null && !fieldObjects.Contains(go)) return go;
		return null;
	}

	static bool IsObjectType(Type t)
	{
		// && binds tighter than ||, so any non-abstract Component type qualifies; abstract types
		// are excluded because they cannot be added. Material, Texture and AudioClip are created
		// bare rather than found.
		return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) && !t.IsAbstract
			|| t == typeof(Material) || t == typeof(Texture) || t == typeof(AudioClip);
	}

	static List<Type> Needs(Type owner, string field)
	{
		if (needs == null)
		{
			needs = new Dictionary<string, List<Type>>();
			foreach (string e in needsTable.Split(' '))
			{
				string[] kv = e.Split(':');
				if (!needs.ContainsKey(kv[0])) needs[kv[0]] = new List<Type>();
				needs[kv[0]].Add(TypeOf(kv[1]));
			}
		}
		List<Type> list;
		// The key uses the declaring type's name, so a field inherited from a game base class is
		// listed under that base class.
		return needs.TryGetValue(owner.Name + "." + field, out list) ? list : new List<Type>();
	}

	// Inspector filling: every empty object field (GameObject, Transform, components, Material, Texture, AudioClip) of the game's
	// components on root and below is pointed at the object named after the field (or its Alias), else at the object holding a live
	// component of the type the field needs, else at a new child named after the field. With arrays, the empty slots of arrays
	// the scene code sized get new children named FIELD_01, FIELD_02, ...
	public static void Fill(GameObject root, bool arrays = false)
	{
		// Make enqueues each child it creates, so game components on new children get their own
		// fields filled in the same pass.
		Queue<GameObject> work = new Queue<GameObject>(Tree(root));
		while (work.Count > 0)
		{
			GameObject go = work.Dequeue();
			foreach (Component c in go.GetComponents<Component>())
			{
				if (c == null || c.GetType().Assembly != game) continue;
				// Walks base classes while they are game types; DeclaredOnly keeps each field to
				// one visit.
				for (Type ty = c.GetType(); ty != null && ty.Assembly == game; ty = ty.BaseType)
					foreach (FieldInfo f in ty.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						// Follows the Inspector's rules: public or [SerializeField], not readonly,
						// not [NonSerialized], not [HideInInspector].
						if (f.IsInitOnly || f.IsNotSerialized || !f.IsPublic && !Has(f, "SerializeField") || Has(f, "HideInInspector")) continue;
						Type ft = f.FieldType;
						if (Empty.Contains(ty.Name + "." + f.Name)) continue;
						if (IsObjectType(ft))
						{
							// Only null fields are filled; values set by field lines or by an
							// earlier fill are kept.
							if (f.GetValue(c) as UnityEngine.Object == null) f.SetValue(c, Make(ty, f.Name, ft, go, work, false));
						}
						else if (arrays && ft.IsArray && IsObjectType(ft.GetElementType()) && f.GetValue(c) != null)
						{
							// Only arrays that are already sized are filled, whether by an
							// initializer or a field line; a null array stays null. For example,
							// back_count_num = new GameObject[11] on Car_btn_contrl_net gets
							// children back_count_num_01 to back_count_num_11, each with
							// scale_contrl.
							Array a = (Array)f.GetValue(c);
							for (int i = 0; i < a.Length; i++)
								if (a.GetValue(i) as UnityEngine.Object == null)
									a.SetValue(Make(ty, f.Name + "_" + (i + 1).ToString("00"), ft.GetElementType(), go, work, true, f.Name), i);
						}
					}
			}
		}
	}

	static bool Has(FieldInfo f, string attribute)
	{
		foreach (object a in f.GetCustomAttributes(true)) if (a.GetType().Name == attribute || a.GetType().Name == attribute + "Attribute") return true;
		return false;
	}

	static object Make(Type owner, string name, Type t, GameObject go, Queue<GameObject> work, bool slot, string field = null)
	{
		if (t == typeof(Material) || t == typeof(Texture) || t == typeof(AudioClip))
		{
			// Asset types get a free instance named after the field and attached to no object; the
			// true flag allows a non-public constructor.
			UnityEngine.Object o = (UnityEngine.Object)Activator.CreateInstance(t, true);
			o.name = name;
			return o;
		}
		// For an array slot, name is the slot's own (FIELD_03), while needs and aliases are looked
		// up under the array's field name.
		field = field ?? name;
		List<Type> need = Needs(owner, field);
		string alias;
		// The Class.field alias comes first, then the bare field, else the name itself.
		if (!Alias.TryGetValue(owner.Name + "." + field, out alias) && !Alias.TryGetValue(field, out alias)) alias = name;
		// Slots skip both lookups and always get a new child, so array elements never share an
		// object.
		GameObject found = slot ? null : Named(alias, go);
		// A GameObject or Transform field has no component type of its own, so the first needed
		// type picks the live object. With no need, the field gets a new child.
		if (found == null && !slot) found = Live(t != typeof(GameObject) && t != typeof(Transform) ? t : need.Count > 0 ? need[0] : null);
		if (found == null) { found = Obj(name, go); fieldObjects.Add(found); work.Enqueue(found); }
		// Needed types are added to a found object as well, not only to new ones.
		foreach (Type n in need) Get(found, n);
		if (t == typeof(GameObject)) return found;
		if (t == typeof(Transform)) return found.transform;
		return Get(found, t);
	}

	// Builds objects and sets fields from lines (names are unique in one build; later lines see earlier objects):
	//   "PARENT/NAME #TAG ! @ Comp Comp" a new object (parent and tag optional; "!" = starts switched off, "@" = a prefab)
	//   "NAME.field = V V ..."           a field of the first component on NAME that has it: an object name, a number or text;
	//                                    for an array, its elements (object names, or "*N" = N new children FIELD_01..FIELD_NN
	//                                    of NAME, "*N/PARENT" of PARENT)
	// Then Fill(root, arrays: true) for each top-level object, then the "!" objects are switched off and the "@" ones made prefabs.
	public static Dictionary<string, GameObject> Build(params string[] lines)
	{
		Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
		List<GameObject> roots = new List<GameObject>(), off = new List<GameObject>(), prefabs = new List<GameObject>();
		foreach (string raw in lines)
		{
			string line = raw.Trim();
			if (line.Length == 0) continue;
			// The spaced ' = ' marks a field line; an object line never contains it.
			int eq = line.IndexOf(" = ", StringComparison.Ordinal);
			if (eq > 0) { SetField(made, line.Substring(0, eq).Trim(), line.Substring(eq + 3).Trim()); continue; }
			string[] tok = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			string name = tok[0];
			GameObject parent = null;
			int slash = name.LastIndexOf('/');
			// The text before the last slash is looked up as one name, so PARENT must be a single
			// leaf name made earlier; 'a/b/c' looks for 'a/b' and throws.
			if (slash > 0) { parent = made[name.Substring(0, slash)]; name = name.Substring(slash + 1); }
			GameObject go = Obj(name, parent);
			// A repeated leaf name replaces the earlier entry, and later lines then reach only the
			// newer object.
			made[name] = go;
			if (parent == null) roots.Add(go);
			for (int i = 1; i < tok.Length; i++)
				if (tok[i] == "!") off.Add(go);
				else if (tok[i] == "@") prefabs.Add(go);
				else if (tok[i].StartsWith("#")) go.tag = tok[i].Substring(1);
				else Get(go, TypeOf(tok[i]));
		}
		// Fill runs after every line, so values from field lines take precedence. Objects are
		// switched off and made prefabs only after filling.
		foreach (GameObject r in roots) Fill(r, true);
		foreach (GameObject go in off) go.SetActive(false);
		foreach (GameObject go in prefabs) Engine.Prefab(go);
		return made;
	}

	// Runs a scene build without reporting (the objects a scene starts with are not events).
	public static void Quiet(Action build)
	{
		Action<string> report = Engine.Report;
		Engine.Report = null;
		// finally restores reporting even if the build throws.
		try { build(); } finally { Engine.Report = report; }
	}

	static void SetField(Dictionary<string, GameObject> made, string target, string value)
	{
		// Splits at the first dot, so the object name may not contain one.
		int dot = target.IndexOf('.');
		GameObject go = made[target.Substring(0, dot)];
		string field = target.Substring(dot + 1);
		foreach (Component c in go.GetComponents<Component>())
		{
			// The first component declaring the field wins, public or not.
			FieldInfo f = c == null ? null : c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (f == null) continue;
			string[] vals = value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (!f.FieldType.IsArray) { f.SetValue(c, Value(made, f.FieldType, value, go)); return; }
			Type et = f.FieldType.GetElementType();
			// '*N' counts only as the sole token. For non-object element types it makes N default
			// values; '*10' on an int[] gives ten zeros.
			if (vals.Length == 1 && vals[0].StartsWith("*"))
			{
				string[] np = vals[0].Substring(1).Split('/');
				Array slots = Array.CreateInstance(et, int.Parse(np[0]));
				for (int i = 0; IsObjectType(et) && i < slots.Length; i++)
					slots.SetValue(Make(c.GetType(), field + "_" + (i + 1).ToString("00"), et, np.Length > 1 ? made[np[1]] : go, new Queue<GameObject>(), true, field), i);
				f.SetValue(c, slots);
				return;
			}
			Array a = Array.CreateInstance(et, vals.Length);
			for (int i = 0; i < vals.Length; i++) a.SetValue(Value(made, et, vals[i], go), i);
			f.SetValue(c, a);
			return;
		}
		// Reached when no component on the object has the field.
		throw new ArgumentException("no field " + target);
	}

	static object Value(Dictionary<string, GameObject> made, Type t, string v, GameObject owner)
	{
		// Numbers parse with the invariant culture, so '1.5' reads the same on any locale. Text is
		// taken whole, spaces included.
		if (!IsObjectType(t)) return t == typeof(string) ? v : Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
		GameObject go;
		// Objects made by this build come first, then any object in the scene, then a new child of
		// owner named after the value.
		if (!made.TryGetValue(v, out go)) go = Engine.FindAny(v);
		if (go == null) go = Obj(v, owner);
		if (t == typeof(GameObject)) return go;
		if (t == typeof(Transform)) return go.transform;
		return Get(go, t);
	}
}
