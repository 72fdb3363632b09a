/*
 * Reverses back-face winding only while this camera renders, then retargets it to
 * MirrorReflection.m_ReflectionTexture.
 */
using UnityEngine;

public class ReflectionCameraControl: MonoBehaviour {
 
  void OnPreRender()
  {
    GL.SetRevertBackfacing (true);
  }
 
  void OnPostRender()
  {
    camera.targetTexture = MirrorReflection.m_ReflectionTexture;
    GL.SetRevertBackfacing (false);
  }
 
  void OnDestroy()
  {
    GL.SetRevertBackfacing (false);
  }
 
}
