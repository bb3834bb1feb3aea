using UnityEngine;

namespace PathologicalGames
{
    /// <summary>
    /// Central manager and container for all SpawnPools.
    /// </summary>
    public static class PoolManager
    {
        /// <summary>
        /// Container for all SpawnPool in the scene. 
        /// </summary>
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
    }


    /// <summary>
    /// Handles the Instantiate/Destroy calls for any PrefabPool or SpawnPool.
    /// </summary>
    public static class InstanceHandler
    {
        /// <summary>
        /// A call that can be set to override or add some behavior to all Instantiate calls.
        /// </summary>
        public static InstantiateDelegate InstantiateDelegates;

        /// <summary>
        /// The core Instantiate handling method.
        /// </summary>
        /// <returns>A GameObject.</returns>
        internal static GameObject InstantiatePrefab(GameObject prefab, Vector3 pos, Quaternion rot)
        {
            // When set, the delegate fully replaces Object.Instantiate. With several subscribers,
            // only the last one's returned object is used.
            return InstantiateDelegates != null ?
                InstantiateDelegates(prefab, pos, rot) :
                Object.Instantiate(prefab, pos, rot);
        }

        /// <summary>
        /// A call that can be set to override or add some behavior to all Destroy calls.
        /// </summary>
        public static DestroyDelegate DestroyDelegates;

        /// <summary>
        /// The core Destroy call.
        /// </summary>
        internal static void DestroyInstance(GameObject instance)
        {
            // When set, the delegate replaces Object.Destroy entirely. The handler itself must
            // destroy or otherwise dispose of the instance.
            if (DestroyDelegates != null)
                DestroyDelegates(instance);
            else
                Object.Destroy(instance);
        }

        // Definitions for delegates that can be used to override Instantiate and Destroy calls.
        public delegate GameObject InstantiateDelegate(GameObject prefab, Vector3 pos, Quaternion rot);

        /// <summary>
        /// Assign to DestroyDelegates to route every pooled destroy through custom handling.
        /// </summary>
        public delegate void DestroyDelegate(GameObject instance);
    }


}
