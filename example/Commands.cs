// The example's commands: load a scene, UI events, frames of the player loop, keys, triggers, the
// inspector's fields, and what the screen and the saved preferences show.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns one typed line into a call on the scripts. The first word picks a built-in command. Any
/// other first word is taken as a type name and goes to Event, which calls a method by reflection.
/// </summary>
public static class Commands
{
    /// <summary>
    /// Reflection lookups match public and private members, instance and static, so commands can
    /// reach private fields as well as public ones.
    /// </summary>
    const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    public static void Run(string line)
    {
        // Removing empty entries makes repeated spaces harmless: "frames  3" gives ["frames",
        // "3"].
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines whose first word starts with # do nothing, so a command script can
        // hold comments.
        if (words.Length == 0 || words[0].StartsWith("#"))
            return;
        // A missing word (words[1] out of range), a number that won't parse or a failed lookup
        // throws here and is printed by the catch below, so one bad line doesn't stop the input
        // loop.
        try
        {
            switch (words[0])
            {
                case "scene":
                    // Only "menu" and "game" are known; PlayerLoop.Load is handed the Scenes
                    // method that builds the scene.
                    if (words[1] == "menu")
                        PlayerLoop.Load(Scenes.Menu);
                    else if (words[1] == "game")
                        PlayerLoop.Load(Scenes.Game);
                    else
                        Console.WriteLine("Unknown scene: " + words[1]);
                    break;
                case "frames":
                    // The optional third word is each frame's length in seconds, parsed with the
                    // invariant culture; "frames 3 0.5" runs three frames of 0.5 s, and "frames 3"
                    // runs three of 0.1 s.
                    var seconds = words.Length > 2 ? float.Parse(words[2], CultureInfo.InvariantCulture) : 0.1f;
                    // The count is parsed again on each test; a count of 0 or less runs no frame.
                    for (int i = 0; i < int.Parse(words[1]); i++)
                        PlayerLoop.Frame(seconds);
                    break;
                case "key":
                    // Enum.Parse<T> is case-sensitive, so "key Escape" works and "key escape"
                    // throws.
                    PlayerLoop.Press(Enum.Parse<KeyCode>(words[1]));
                    break;
                case "enter":
                case "exit":
                    // The second word names the trigger's component type; the player is the first
                    // object tagged Player.
                    var trigger = FindComponent(words[1]);
                    // First throws when no object has that tag, and the catch reports it.
                    var player = PlayerLoop.Objects.First(go => go.tag == "Player");
                    // A null trigger was already reported by FindComponent; the bool tells Trigger
                    // whether this is an enter or an exit.
                    if (trigger != null)
                        PlayerLoop.Trigger(trigger.gameObject, player.GetComponent<Collider>(), words[0] == "enter");
                    break;
                case "get":
                    // A null value makes Member read the path; "get StoreController.totalScore"
                    // prints the saved coins.
                    Console.WriteLine(words[1] + " = " + Show(Member(words[1], null)));
                    break;
                case "set":
                    // The words after the path are joined with single spaces, so a string value
                    // may hold spaces; "set StoreController.totalScore 500" converts "500" to int
                    // and saves it through the property.
                    Member(words[1], string.Join(" ", words.Skip(2)));
                    break;
                case "look":
                    // activeSelf checks only the object's own flag, not its parents'.
                    foreach (var go in PlayerLoop.Objects.Where(go => go.activeSelf))
                    {
                        var text = go.GetComponent<Text>();
                        Console.WriteLine(text == null ? go.name : go.name + ": " + text.text);
                    }
                    Console.WriteLine("Time.timeScale = " + Show(Time.timeScale) + ", AudioListener.volume = " + Show(AudioListener.volume));
                    break;
                case "prefs":
                    foreach (var pref in PlayerPrefs.All)
                        Console.WriteLine(pref.Key + " = " + pref.Value);
                    break;
                default:
                    // "DailyRewards ClaimPrize" calls ClaimPrize on the scene's DailyRewards
                    // component.
                    Event(words);
                    break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("Can't do \"" + line + "\": " + e.Message);
        }
    }

    /// <summary>A UI event: calls the method on the scene's component of that type, or a static one.</summary>
    static void Event(string[] words)
    {
        // An unknown word has already been reported by FindType, so an unknown command ends here.
        var type = FindType(words[0]);
        if (type == null)
            return;
        var args = words.Skip(2).ToArray();
        // Overloads are told apart only by parameter count: the first method with that name and
        // count wins, whatever its parameter types.
        var method = type.GetMethods(Members).FirstOrDefault(m => m.Name == words[1] && m.GetParameters().Length == args.Length);
        if (method == null)
        {
            Console.WriteLine(type.Name + " has no method " + words[1] + " taking " + args.Length + " arguments");
            return;
        }
        // An instance method runs on the first matching component in the scene. When there is
        // none, FindComponent has printed why and the call is dropped.
        var target = method.IsStatic ? null : FindComponent(words[0]);
        if (!method.IsStatic && target == null)
            return;
        // Conversion runs outside the try, so a bad argument's exception reaches Run's catch
        // instead of the one below.
        var values = method.GetParameters().Select((p, i) => Convert(args[i], p.ParameterType)).ToArray();
        try
        {
            var result = method.Invoke(target, values);
            // Invoke only creates a coroutine's enumerator, so it is started on the target to run
            // over later frames.
            if (result is IEnumerator)
                ((MonoBehaviour)target).StartCoroutine((IEnumerator)result);
        }
        catch (TargetInvocationException e)
        {
            // Exceptions from the called method arrive wrapped. The inner one is logged with the
            // target as context, or with a new Object named after the type for a static method.
            PlayerLoop.Log(e.InnerException, target ?? new UnityEngine.Object { name = type.Name }, method.Name);
        }
    }

    /// <summary>
    /// Reads the dotted path (Type.member.member...), or sets its last member when value is given.
    /// </summary>
    static object Member(string path, string value)
    {
        var names = path.Split('.');
        var type = FindType(names[0]);
        if (type == null)
            return null;
        // A static class (abstract and sealed) has no instance, so the walk starts from the type
        // itself; any other type starts from its first component in the scene.
        object target = type.IsAbstract && type.IsSealed ? null : FindComponent(names[0]);
        for (int i = 1; i < names.Length; i++)
        {
            // With no instance, members are looked up on the type, which finds statics. Once a
            // value is held, its runtime type is used, so members of derived types are found.
            var owner = target == null ? type : target.GetType();
            var field = owner.GetField(names[i], Members);
            // A field wins over a property of the same name.
            var property = field == null ? owner.GetProperty(names[i], Members) : null;
            if (field == null && property == null)
                throw new MissingMemberException(owner.Name + " has no " + names[i]);
            // Only the last name is written; each earlier one is read to reach the object that
            // owns it.
            if (value != null && i == names.Length - 1)
            {
                var converted = Convert(value, field != null ? field.FieldType : property.PropertyType);
                if (field != null)
                    field.SetValue(target, converted);
                else
                    property.SetValue(target, converted);
                return null;
            }
            target = field != null ? field.GetValue(target) : property.GetValue(target);
        }
        return target;
    }

    static Type FindType(string name)
    {
        // Types are matched by short name without namespace; if two share a name, the first that
        // GetTypes returns wins.
        var type = typeof(StoreController).Assembly.GetTypes().FirstOrDefault(t => t.Name == name);
        if (type == null)
            Console.WriteLine("Unknown command or type: " + name);
        return type;
    }

    static Component FindComponent(string typeName)
    {
        var type = FindType(typeName);
        // Subclasses match too; the first component in PlayerLoop.Objects order is returned.
        var component = type == null ? null : PlayerLoop.Objects.SelectMany(go => go.GetComponents<Component>()).FirstOrDefault(c => type.IsInstanceOfType(c));
        // Unknown types were reported in FindType, so only a missing component is reported here.
        if (type != null && component == null)
            Console.WriteLine("No " + typeName + " in this scene");
        return component;
    }

    static object Convert(string text, Type type)
    {
        if (type == typeof(string))
            return text;
        if (type == typeof(Color))
        {
            // Colors are four comma-separated floats for red, green, blue and alpha: "1,0,0,1" is
            // opaque red. Fewer than four parts throws IndexOutOfRangeException.
            var parts = text.Split(',').Select(p => float.Parse(p, CultureInfo.InvariantCulture)).ToArray();
            return new Color(parts[0], parts[1], parts[2], parts[3]);
        }
        if (type.IsEnum)
            return Enum.Parse(type, text);
        // Other types go through ChangeType with the invariant culture, so "2.5" becomes 2.5f for
        // a float.
        return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    static string Show(object value)
    {
        if (value == null)
            return "null";
        // Strings are IEnumerable of char, so they are excluded to print whole; other collections
        // print element by element, recursively: an int[] {0, 500} shows "[0, 500]".
        if (value is IEnumerable && !(value is string))
            return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Show)) + "]";
        return System.Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
