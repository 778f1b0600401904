/*
 * Spawns the death model loaded from Plane/<name>_die at this object's position and rotation. It
 * then copies the SkinnedMeshRenderer materials from each direct child onto the spawned child with
 * the same clone-stripped name, so the falling model keeps the live plane's look.
 */
using UnityEngine;

public class Plane_Amin_Die_Create : MonoBehaviour
{

    [HideInInspector]
    public string Name;

    void Awake()
    {
        Create();
    }

    void Create()
    {
        Name = gameObject.name;
        // For example, Plane01(Clone) becomes Plane01, which loads Plane/Plane01_die.
        Name = Name.Replace("(Clone)", string.Empty);
        Object load = Resources.Load("Plane/" + Name + "_die");
        if (load != null)
        {
            GameObject obj = (GameObject)Instantiate(load, transform.position, transform.rotation);
            foreach (Transform p in gameObject.transform)
            {
                foreach (Transform b in obj.gameObject.transform)
                {
                    b.name = b.name.Replace("(Clone)", string.Empty);
                    p.name= p.name.Replace("(Clone)", string.Empty);
                    if (b.name == p.name)
                    {
                        // Only the spawned child is checked for a renderer, so the matching source
                        // child must also have one.
                        if (b.GetComponent<SkinnedMeshRenderer>() != null)
                        {
                            b.GetComponent<SkinnedMeshRenderer>().materials = p.GetComponent<SkinnedMeshRenderer>().materials;
                        }
                    }
                }
            }
        }
    }

}
