// What the games' scene files hold (shared/JOBS.md, "Scenes"): the player builds each scene, with
// its objects and wiring, when SceneManager.sceneLoaded fires.
using System.Linq;
using System.Reflection;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Player.Main accepts only these names, and Build matches game against them to choose the
    /// scene's script.
    /// </summary>
    public static readonly string[] Games = { "burger", "pizza" };
    public static string game;

    // The touch effect is not in any scene, so no scene load takes it.
    static GameObject touchEffect;

    /// <summary>
    /// Six watch-video buttons: Round gives the first three to frys and the last three to drink or
    /// soda.
    /// </summary>
    static readonly string[] locks = { "unlockFries1", "unlockFries2", "unlockFries3", "unlockSoda", "unlockLime", "unlockCola" };

    /// <summary>
    /// Runs after the old scene's objects are gone. Every scene gets the camera, GM, IAPManager and
    /// noads button, even one with no script.
    /// </summary>
    public static void Build(Scene scene, LoadSceneMode mode)
    {
        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        // A pair not listed here, such as ("pizza", 2), gives null, and Build stops once the
        // shared objects exist.
        MonoBehaviour script = (game, scene.buildIndex) switch
        {
            ("burger", 0) => camera.AddComponent<Main>(),
            ("burger", 1) => camera.AddComponent<RegularBurger>(),
            ("burger", 2) => camera.AddComponent<CheeseBurger>(),
            ("pizza", 0) => camera.AddComponent<MainPizza>(),
            ("pizza", 1) => camera.AddComponent<AmericanFavorite>(),
            ("pizza", 3) => camera.AddComponent<DeluxeCheese>(),
            _ => null
        };
        camera.AddComponent<GM>();
        camera.AddComponent<AdsManager>();
        var gm = new GameObject("GM");
        gm.AddComponent<GM>();
        // The IAPManager is already awake before these fields are set. The arrays are empty
        // placeholders, and only Round fills frys, drink and tools.
        var iap = new GameObject("IAPManager").AddComponent<IAPManager>();
        iap.gm = gm;
        iap.AdsParent = new GameObject("Ads");
        iap.frys = new GameObject[3];
        iap.drink = new GameObject[3];
        iap.tools = new GameObject[6];
        AddButton("noads", new GameObject("IAPModal").AddComponent<IAPModal>(), "buyNoAds");
        if (script == null)
        {
            return;
        }
        // Each public Animator or AudioSource field gets its own object named after the field.
        // Their console lines then carry that name, for example "animation flame: ...".
        foreach (var field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(Animator))
            {
                field.SetValue(script, new GameObject(field.Name).AddComponent<Animator>());
            }
            else if (field.FieldType == typeof(AudioSource))
            {
                field.SetValue(script, new GameObject(field.Name).AddComponent<AudioSource>());
            }
        }
        if (scene.buildIndex == 0)
        {
            Menu(script);
        }
        else
        {
            Round(script, iap);
        }
    }

    static void Menu(MonoBehaviour script)
    {
        // The effect survives scene loads, so this check stops a second copy when the menu loads
        // again. Each new DontDestroyScript still gets the same object.
        if (!touchEffect)
        {
            touchEffect = new GameObject("TouchEffect");
            Object.DontDestroyOnLoad(touchEffect);
        }
        new GameObject("DontDestroyScript").AddComponent<DontDestroyScript>().TE = touchEffect;
        new GameObject("Notif").AddComponent<Notif>();
        var share = new GameObject("Share").AddComponent<Share>();
        AddButton("share", share, "shareText");
        AddButton("rate", share, "OnRateButtonClick");
        var particles = new GameObject("Particles").AddComponent<PartNongol>();
        particles.partikel = new GameObject("partikel");
        particles.partikel.SetActive(false);
        // Words alternate a button name and the method it calls. Main is the burger menu, and any
        // other script is taken as the pizza menu.
        AddButtons(script, script is Main
            ? "play playa back back moregames MoreGames regular Reg cheese Cheese big Big"
            : "play plei back back moregames MoreGames american Ame meat Meat deluxe Cis");
    }

    static void Round(MonoBehaviour script, IAPManager iap)
    {
        var type = script.GetType();
        var regular = type == typeof(RegularBurger);
        var burger = regular || type == typeof(CheeseBurger);
        var names = burger
            ? "panMove buns1 buns2 kompro patties flame buns3 buns4 kompro2 patties2 next1 patties3 saos mustard saos2 buns5 next2 fries1 fries2 fries3 drink1 drink2 drink3 next3 nextAkhir cis"
            : "wota flour garem gula zaitun n1 aduk n2 rata n3 saosin peppin daging jamur kejuan n4 oven n5 fries1 fries2 fries3 drink1 drink2 drink3 n6 n7";
        // These are indices into names that start hidden. For burgers they are flame, kompro2,
        // next1, next2, next3 and nextAkhir. For pizza they are n1, n2, n3, n4, oven, n5, n6 and
        // n7.
        var hidden = burger ? new[] { 5, 8, 10, 16, 23, 24 } : new[] { 5, 7, 9, 15, 16, 17, 24, 25 };
        // Take(25) drops only the last name, cis, for RegularBurger. CheeseBurger and the pizza
        // rounds keep all 26, so i stays equal to the index in names.
        var tools = names.Split(' ').Take(regular ? 25 : 26).Select((name, i) =>
        {
            // All three fries buttons call friess and all three drinks call drinkk. AddButton
            // passes each its own name, so tapping fries2 calls friess("fries2").
            var handler = name.StartsWith("fries") ? "friess" : name.StartsWith("drink") ? "drinkk" : name;
            // A name with no public method of its own becomes a plain object with no Button, and a
            // tap then reports "no button".
            var tool = type.GetMethod(handler) != null ? AddButton(name, script, handler) : new GameObject(name);
            tool.SetActive(!hidden.Contains(i));
            return tool;
        }).ToArray();
        // Hint counts are 13 for RegularBurger, 14 for CheeseBurger and 12 for pizza. Only
        // handDown0 starts shown.
        var hints = Enumerable.Range(0, regular ? 13 : burger ? 14 : 12).Select(i =>
        {
            var hint = new GameObject("handDown" + i);
            hint.SetActive(i == 0);
            return hint;
        }).ToArray();
        // Each watch-video button plays a video whose reward is a hidden button's onClick.
        var ads = new GameObject("UnityAds").AddComponent<UnityAds>();
        var watch = locks.Select(name =>
        {
            // The reward button is hidden, and its name holds a space, so no tap command can reach
            // it. Only the video's reward calls it.
            var reward = AddButton("reward " + name, script, name);
            reward.SetActive(false);
            var button = new GameObject(name);
            button.AddComponent<Button>().onClick.AddListener(() => ads.ShowRewardedAdGoBtn(reward.GetComponent<Button>()));
            return button;
        }).ToArray();
        type.GetField("handDown").SetValue(script, hints);
        type.GetField("tools").SetValue(script, tools);
        // The same array goes to the script and to the IAPManager, so both see the same six
        // buttons. Pizza scripts name the next field soda and burger scripts name it drink.
        type.GetField("frys").SetValue(script, iap.frys = watch[..3]);
        (type.GetField("drink") ?? type.GetField("soda")).SetValue(script, iap.drink = watch[3..]);
        // This keeps the six fries and drink tools in name order. Tools outside that set leave the
        // IAPManager's list.
        iap.tools = tools.Where(t => t.name.StartsWith("fries") || t.name.StartsWith("drink")).ToArray();
        AddButtons(script, regular ? "home home replay replay cheese cisy big bigy"
            : burger ? "home home replay replay regular regy big bigy"
            : "home home american AmericanFav meat MeatLovers deluxe DeluxCheese");
    }

    // Pairs of a button's name and the script's method that its onClick calls.
    static void AddButtons(MonoBehaviour script, string pairs)
    {
        // The string must hold an even number of words, because words[i + 1] is read for each
        // name.
        var words = pairs.Split(' ');
        for (int i = 0; i < words.Length; i += 2)
        {
            AddButton(words[i], script, words[i + 1]);
        }
    }

    // A method that takes a string gets the button's own name, as the tools' animator states.
    static GameObject AddButton(string name, MonoBehaviour target, string method)
    {
        // GetMethod finds a public method by name once, when the button is built, not at each tap.
        var handler = target.GetType().GetMethod(method);
        var button = new GameObject(name);
        // DoNotWrapExceptions lets a handler's own exception surface as itself rather than inside
        // a TargetInvocationException.
        button.AddComponent<Button>().onClick.AddListener(() => handler.Invoke(target, BindingFlags.DoNotWrapExceptions, null,
            handler.GetParameters().Length == 0 ? null : new object[] { name }, null));
        return button;
    }
}
