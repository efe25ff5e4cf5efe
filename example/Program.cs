// The engine's part, and nothing more: dotnet run --project example -- MOVER [joystick] [field=value ...]
// builds the scene and runs one frame of 1/60 s for each line of standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

Scene scene = new Scene(args);
for (string line; (line = Console.ReadLine()) != null;)
{
    Console.WriteLine(scene.Frame(line));
}

public class Scene
{
    public GameObject player;
    public Camera mainCamera;
    public MonoBehaviour mover;
    public Animator animator;
    int frame;

    // args: MOVER (walk or walk2), joystick for joystick mode, and field=value for the mover's public fields.
    public Scene(params string[] args)
    {
        GameObject.scene.Clear();
        Input.axes.Clear();
        mainCamera = new GameObject().AddComponent<Camera>();
        new GameObject { tag = "NoDestroyScena" }.AddComponent<preservarObjeto>().Bool_joystick_keyboard = args.Contains("joystick");
        player = new GameObject();
        player.AddComponent<CharacterController>();
        animator = player.AddComponent<Animator>();
        mover = args[0] == "walk" ? player.AddComponent<walk>() : player.AddComponent<walk2>();
        Set("mainCamera", mainCamera);
        foreach (string[] pair in args.Where(a => a.Contains('=')).Select(a => a.Split('=')))
        {
            Set(pair[0], pair[1]);
        }
        player.SendMessage("Awake");
        player.SendMessage("Start");
    }

    void Set(string name, object value)
    {
        var field = mover.GetType().GetField(name);
        field.SetValue(mover, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
    }

    // A line: Name=value sets an axis until changed, camera=DEGREES the camera's yaw, a bare name is a
    // button pressed down in this frame. Returns: frame x y z yaw walk jump.
    public string Frame(string line)
    {
        Input.buttonsDown.Clear();
        foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            string[] pair = word.Split('=');
            if (pair.Length == 1)
            {
                Input.buttonsDown.Add(word);
            }
            else if (pair[0] == "camera")
            {
                mainCamera.transform.eulerAngles = new Vector3(0, float.Parse(pair[1], CultureInfo.InvariantCulture), 0);
            }
            else
            {
                Input.axes[pair[0]] = float.Parse(pair[1], CultureInfo.InvariantCulture);
            }
        }
        player.SendMessage("Update");
        player.SendMessage("LateUpdate");
        Vector3 p = player.transform.position;
        return FormattableString.Invariant($"{++frame} {p.x:0.###} {p.y:0.###} {p.z:0.###} {player.transform.eulerAngles.y:0.###} walk={animator.GetBool("walk")} jump={animator.GetBool("jump")}");
    }
}
