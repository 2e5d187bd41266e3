// Does the engine's part: builds the level, delivers contacts, runs frames, prints what it shows.
using System.Linq;
using UnityEngine;

public static class Level
{
    /// <summary>
    /// Hidden objects (Shown false) are skipped by Find, FindGameObjectWithTag and the frame loop
    /// until something calls SetActive(true).
    /// </summary>
    static GameObject Make(string Name, bool Shown = true, string Tag = null) => new(Name) { tag = Tag, activeSelf = Shown };

    static GameObject Car(string Name)
    {
        // Each car is tagged with its own name, so a play such as "Player:Finish" finds that car's
        // collider by tag.
        var Made = Make(Name, true, Name);
        Made.AddComponent<Collider>();
        Made.AddComponent<Rigidbody>();
        Made.AddComponent<RCC_CarControllerV3>();
        Made.AddComponent<VehicleFly>();
        return Made;
    }

    static Transform End(float X) => new GameObject("End") { transform = { position = new(X, 10, 100) } }.transform;

    public static void Main(string[] args)
    {
        // Load clears the objects and coroutines left from an earlier call, so it must run before
        // any object is made.
        Engine.Load();
        var Player = Car("Player");
        var AI = Car("AI");
        AI.AddComponent<RCC_AICarController>();
        var Chain = Make("Chain");
        Chain.AddComponent<ConfigurableJoint>();
        Chain.AddComponent<ConfigurableJoint>();
        var Links = Chain.AddComponent<JointsDetect>();
        var RCCCam = Make("RCCCam");
        var FinishCam = Make("FinishCam", false);
        FinishCam.AddComponent<CamLookAT>();
        var CutSceneCam = Make("CutSceneCam", false);
        var Complete = Make("Complete", false);
        var Failed = Make("Failed", false);
        var Manager = Make("GameManager").AddComponent<Logic.GameManager>();
        Manager.CompletePanel = Complete;
        Manager.FailPanels = [Failed];
        var Controller = Make("GameController").AddComponent<GSF_GameController>();
        Controller.CutScene = CutSceneCam;
        Controller.Chain = Chain;
        var Trigger = Make("Finish").AddComponent<FinishTrigger>();
        Trigger.StartPoints = [End(0), End(4)];
        Trigger.Camera = FinishCam;
        Trigger.RCCCam = RCCCam;
        var Bomb = Make("Bomb", false);
        Bomb.AddComponent<MeshRenderer>();
        Bomb.AddComponent<Boom>().ExplosonEffect = Make("Explosion", false);
        Make("DropZone").AddComponent<DropBomb>().Bomb = Bomb;
        Make("Ground", true, "Ground").AddComponent<Collider>();
        // A play of "break" destroys the first joint that is still alive, since the test inside
        // First uses the Object-to-bool conversion.
        foreach (var Play in args)
        {
            // Any other play reads "Tag:Name": the collider of the object tagged Tag goes to
            // OnTriggerEnter on each component of the shown object named Name, and a missing or
            // hidden Name gets no message.
            if (Play == "break")
                Object.Destroy(Links.Joints.First(j => j));
            else
                GameObject.Find(Play.Split(':')[1])?.SendMessage("OnTriggerEnter", GameObject.FindGameObjectWithTag(Play.Split(':')[0]).GetComponent<Collider>());
            // Each play is followed by five seconds of 0.02-second steps, 250 in all, before the
            // state is printed.
            Engine.Run(5);
            System.Console.WriteLine($"{Play}: player at {Player.transform.position}, AI at {AI.transform.position}, camera on {FinishCam.transform.forward}, shown: {string.Join(" ", GameObject.Active.Select(o => o.name))}");
        }
    }
}
