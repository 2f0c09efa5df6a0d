/*
 * Ad manager built on the native-instance base, plus a static loading overlay. ShowPreloader loads
 * the "preloader" prefab from Resources once and keeps at most one live copy. HidePreloader
 * destroys that copy and clears the reference so a later call can show it again.
 */
using UnityEngine;

namespace ElsaRex.Ads
{
public class Ads : ManagerNativeInstance<Ads, AdSystem>
{
        private static GameObject _preloaderPrefab;
        private static GameObject _preloader;

        public override void InitManager()
        {
            base.InitManager();

        }

        public static void ShowPreloader()
        {
            if(_preloader != null)
            {
                return;
            }

            if( _preloaderPrefab == null )
            {
                _preloaderPrefab = Resources.Load("preloader", typeof(GameObject)) as GameObject;
            }
            // This is only reached when no overlay exists, so repeated calls never stack copies.
            _preloader = GameObject.Instantiate(_preloaderPrefab);

        }
        public static void HidePreloader()
        {
            if(_preloader == null)
            {
                return;
            }
            GameObject.Destroy(_preloader);
            _preloader = null;
        }

    }
}
