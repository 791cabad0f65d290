// Plays the engine's part: wakes a DDOL and a Downloadbtn as a scene load does, then takes the
// arguments in order: one with a dot is a package installed on the stand-in device, any other is a
// click on the Downloadbtn method of that name, after which the balance is logged.
// dotnet run --project example -- com.example.partner.puzzle Downloadbtn1 Downloadbtn1 Downloadbtn2 watch_ads MyShowToastMethod
using UnityEngine;

class Program
{
    static void Main(string[] args)
    {
        new DDOL().Awake();
        Downloadbtn btn = new Downloadbtn();
        btn.Awake();
        foreach (string arg in args)
        {
            if (arg.Contains("."))
            {
                AndroidJavaObject.installed.Add(arg);
                continue;
            }
            // As a button's OnClick, the method is called by name.
            typeof(Downloadbtn).GetMethod(arg).Invoke(btn, null);
            Debug.Log("playerzshi = " + PlayerPrefs.GetInt("playerzshi"));
        }
    }
}
