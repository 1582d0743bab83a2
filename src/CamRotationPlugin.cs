/*
 * Turns the first CamBehavior found by 180 degrees about the world Y axis, once when the plugin
 * starts and again after every scene load, and logs a warning when none is found. Start subscribes
 * to sceneLoaded before the first search, and OnDestroy removes that subscription.
 */
using BepInEx;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace test
{
    [BepInPlugin("com.example.camrotationfix", "Cam Rotation Hack (BepInEx)", "1.0.0")]
    public class CamRotationPlugin : BaseUnityPlugin
    {
        /// <summary>
        /// Holds the result of the latest search only; it is overwritten on each scene load and is
        /// null when that search found nothing.
        /// </summary>
        private CamBehavior _targetCamBehavior;

        private void Start()
        {
            // 监听场景加载，确保切换场景时重新获取目标
            SceneManager.sceneLoaded += OnSceneLoaded;

            // 尝试获取当前场景中的目标
            FindCamBehaviorInCurrentScene();
        }

        private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            // 场景加载时重新获取目标
            FindCamBehaviorInCurrentScene();
        }

        /// <summary>
        /// The turn is multiplied onto the current rotation, so an object found again after a later
        /// load turns another 180 degrees, for example 0 to 180, then back to 0.
        /// </summary>
        private void FindCamBehaviorInCurrentScene()
        {
            // Returns one active CamBehavior or null, so only a single instance is ever changed.
            _targetCamBehavior = FindObjectOfType<CamBehavior>();

            if (_targetCamBehavior != null)
            {
                Debug.Log("找到CamBehavior组件，开始应用旋转修改！");
                // 绕Y轴旋转180度
                _targetCamBehavior.transform.rotation = Quaternion.AngleAxis(180, Vector3.up) * _targetCamBehavior.transform.rotation;
            }
            else
            {
                Debug.LogWarning("未找到CamBehavior组件！请检查场景是否加载正确。");
            }
        }

        /// <summary>
        /// Removing the handler stops the static sceneLoaded event from calling into this plugin
        /// after it is destroyed.
        /// </summary>
        private void OnDestroy()
        {
            // 清理事件监听
            SceneManager.sceneLoaded -= OnSceneLoaded;
        }
    }
}
