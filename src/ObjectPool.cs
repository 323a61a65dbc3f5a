/*
 * Keeps pre-made copies of prefabs so they can be reused without instantiating at runtime, and
 * places each copy at a spot chosen by its name when it is handed out. Start builds one hidden
 * container, fills each entry's array with Count copies through PoolObject, and then draws some
 * copies straight back out so they appear in the scene. GetObjectForType and PoolObject treat each
 * entry's array as a stack whose height is objectsInPool, and both find the entry by comparing
 * names. Start must run before GetObjectForType, because it creates the arrays and looks up the
 * horse that some placements depend on.
 */
using UnityEngine;

[AddComponentMenu("Gameplay/ObjectPool")]
public class ObjectPool : MonoBehaviour
{
    /// <summary>
    /// Found by name in Start; the horse's position sets where Star3DHoly, apple and Coconut
    /// appear.
    /// </summary>
    GameObject horse;

    /// <summary>
    /// This class never writes it, so it must be set from outside before a bag, wolfsStandard or
    /// Holy Animal is requested.
    /// </summary>
    public Vector3 getVector;

    /// <summary>
    /// Scratch bounds shared by all calls; each placement overwrites them before use.
    /// </summary>
    float minX;
    float maxX;
    float minZ;
    float maxZ;

  

    // Simple singleton - just to help things be faster and easier to manage, not designed to be a proper singleton!
    public static ObjectPool instance
    {
        get;
        private set;
    }
    [System.Serializable]
    public class ObjectPoolEntry
    {
        [SerializeField]
        public GameObject Prefab;
        [SerializeField]
        public int Count;

        /// <summary>
        /// Sized to Count in Start; only slots below objectsInPool hold available objects.
        /// </summary>
        [HideInInspector]
        public GameObject[] pool;
        [HideInInspector]
        public int objectsInPool;
    }

    // A set of prefabs with a number each that should be instantiated and pooled when the scene loads
    public ObjectPoolEntry[] Entries;

    protected GameObject ContainerObject;
    private void OnEnable()
    {
        // Each enable overwrites the static reference, so the most recently enabled pool is the
        // one returned.
        instance = this;
    }
    void Start()
    {
        // Must exist before the first PoolObject call, which parents every returned object to it.
        ContainerObject = new GameObject("ObjectPool");
        horse = GameObject.Find("Horse");
        
        for (int j = 0; j < Entries.Length; j++)
        {
            ObjectPoolEntry entry = Entries[j];

            // Capacity is exactly Count, so at most Count objects of one type can be held at once.
            entry.pool = new GameObject[entry.Count];

            for (int i = 0; i < entry.Count; i++)
            {
                GameObject go = (GameObject)Instantiate(entry.Prefab);
                // Instantiate appends "(Clone)" to the name; resetting it keeps the name equal to
                // the prefab name, which every lookup in this class relies on.
                go.name = entry.Prefab.name;
                PoolObject(go);
            }
        }

        // Takes 10 of each of two types and 20 of a third out of the pool and leaves them active
        // at random spots; with onlyPooled true, nothing extra is created if fewer are pooled.
        for (int i = 0; i < 10; i++)
        {
            GetObjectForType("HorsinFirst", true);
            GetObjectForType("Horsin3Second", true);
        }

        for (int i = 0; i < 20; i++)
        {
            GetObjectForType("Horsin2Third", true);
        }
    }

    // Returns an object from the pool, or, if there are none left and onlyPooled is false, returns a new instance
    public GameObject GetObjectForType(string objectType, bool onlyPooled)
    {
        // The first entry whose prefab name matches is used.
        for (int i = 0; i < Entries.Length; i++)
        {
            GameObject prefab = Entries[i].Prefab;

            if (prefab.name == objectType)
            {
                if (Entries[i].objectsInPool > 0)
                {
                    // Pops the top of the stack: with objectsInPool 3, it reads index 2 and leaves
                    // the count at 2.
                    GameObject pooledObject = Entries[i].pool[--Entries[i].objectsInPool];
                    pooledObject.transform.parent = null;
                    pooledObject.SetActive(true);
                 
                    // These checks see the prefab name, because Start renamed each copy;
                    // "_not_pooled" copies never come through here.
                    if(pooledObject.name == "Star3D" || pooledObject.name == "HorsinFirst") {


                        // A random point in a 500 by 500 square centred on the origin, at height
                        // 10.
                        pooledObject.transform.position = 
                        new Vector3(Random.Range(-250f, 250f), 10, Random.Range(-250f, 250f));
                    }

                    if(pooledObject.name == "Horsin2Third" || pooledObject.name == "Horsin3Second") {

                            pooledObject.transform.position = 
                        new Vector3(Random.Range(-50f, 250f), 25, Random.Range(-250f, 67f));
                    }

                    
                    if(pooledObject.name == "Star3DHoly" ) {

                                     // The bounds lie 10 units on either side of the horse on x
                                     // and z.
                                     minX = horse.transform.position.x + 10f;
                                     maxX = horse.transform.position.x - 10f;
                                     minZ = horse.transform.position.z + 10f;
                                     maxZ = horse.transform.position.z - 10f;
                        // The parent was cleared above, so localPosition here is the world
                        // position.
                        pooledObject.transform.localPosition = 
                        new Vector3(Random.Range(minX, maxX), 10, Random.Range(minZ, maxZ));
                    }

                    if(pooledObject.name == "apple" || pooledObject.name == "Coconut") {

                                     // x is fixed at 1 unit past the horse; z falls between 1 and
                                     // 3 units past it.
                                     minX = horse.transform.position.x + 1f;
                                     maxX = horse.transform.position.x + 1f;
                                     minZ = horse.transform.position.z + 1f;
                                     maxZ = horse.transform.position.z + 3f;
                        pooledObject.transform.localPosition = 
                        new Vector3(Random.Range(minX, maxX), 10, Random.Range(minZ, maxZ));
                    }
                    if(pooledObject.name == "Pumpkin") {

                                     minX = -100;
                                     maxX = 50;
                                     minZ = -100;
                                     maxZ = 80;
                        pooledObject.transform.localPosition = 
                        new Vector3(Random.Range(minX, maxX), 100, Random.Range(minZ, maxZ));
                    }

                    if(pooledObject.name == "bag") {

                        pooledObject.transform.localPosition = getVector;
                    }
                    if(pooledObject.name == "wolfsStandard" || pooledObject.name == "Holy Animal") {


                        pooledObject.transform.position = getVector;
                    }
                    return pooledObject;
                }
                else
                {
                    // Reached only when the matching pool is empty; with onlyPooled true the loop
                    // continues and null is returned.
                    if (!onlyPooled)
                    {
                        GameObject go = (GameObject)Instantiate(Entries[i].Prefab);
                        // The suffix keeps the name different from the prefab name, so PoolObject
                        // destroys this copy instead of storing it.
                        go.name = go.name + "_not_pooled";

                        return go;
                    }
                }
            }
        }

        // Returned when no prefab has this name, or when its pool is empty and onlyPooled is true.
        return null;
    }

    // Put an object back in the pool if it's one of the Prefabs or Destroy it, if it wasn't an existing pooled object
    public void PoolObject(GameObject obj)
    {
        for (int i = 0; i < Entries.Length; i++)
        {
            // Exact name match, so renamed or suffixed objects fall through to Destroy.
            if (Entries[i].Prefab.name == obj.name)
            {
                obj.SetActive(false);
                obj.transform.parent = ContainerObject.transform;
                // Clears leftover velocity so a reused object does not carry its old motion.
                if(obj.GetComponent<Rigidbody>() != null)
                {
                    obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
                }
                // Push onto the stack; objectsInPool then points at the next free slot.
                Entries[i].pool[Entries[i].objectsInPool++] = obj;
                return;
            }
        }
        Destroy(obj); // Apparently wasn't in the pool, so let's just destroy it
    }
}
