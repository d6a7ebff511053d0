// Stand-in for 2D Toolkit (tk2d), not its code: a sprite renderer with blank placeholder art, with only the
// members the game's scripts call. Each animation is a placeholder clip of half a second.
using System;
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
    static readonly List<string> names = new List<string>();

    // One id for each name, the same name the same id.
    public int GetSpriteIdByName(string name)
    {
        if (!names.Contains(name))
        {
            names.Add(name);
        }
        return names.IndexOf(name);
    }

    public static string NameOf(int spriteId)
    {
        return spriteId < 0 ? "-" : names[spriteId];
    }
}

public class tk2dSprite : MonoBehaviour
{
    public Color color = new Color(1f, 1f, 1f, 1f);
    public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();
    public int spriteId = -1;

    public void SetSprite(int newSpriteId)
    {
        spriteId = newSpriteId;
    }
}

public class tk2dSpriteAnimationClip
{
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    const float ClipLength = 0.5f;
    readonly tk2dSpriteAnimationClip clip = new tk2dSpriteAnimationClip();
    float left;

    public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
    public bool Playing { get; private set; }

    public void Play()
    {
        Playing = true;
        left = ClipLength;
    }

    public void Stop()
    {
        Playing = false;
    }

    public void StopAndResetFrame()
    {
        Stop();
    }

    // The placeholder clip has no frames to show.
    public void SetFrame(int frame)
    {
    }

    void Update()
    {
        if (!Playing)
        {
            return;
        }
        left -= Time.deltaTime;
        if (left <= 0f)
        {
            Playing = false;
            AnimationCompleted?.Invoke(this, clip);
        }
    }
}

public class tk2dButton : MonoBehaviour
{
    public Camera viewCamera;
    public GameObject targetObject;
    public string messageNameTU;

    // A button the scene made has no target here; the scene's buttons are the host's `send` command.
    void OnMouseUp()
    {
        if (targetObject != null)
        {
            targetObject.SendMessage(messageNameTU);
        }
    }
}

public class tk2dCamera : MonoBehaviour
{
    public static tk2dCamera Instance => GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>();

    public Camera camera => GetComponent<Camera>();
}
