using System;
using System.Collections;
using UnityEngine;

//This script is used to combine meshes of a complex object

// Combine all children meshes into one mesh per material and attach to this object

[AddComponentMenu("Mesh/Combine Children")]
public class CombineChildren : MonoBehaviour
{
    public bool generateTriangleStrips = true; 

    // Use this for initialization
    void Start ()
    {
        // This includes this object's own MeshFilter as well as its children's.
        Component[] filters = GetComponentsInChildren(typeof(MeshFilter));
        // Each child's world matrix is taken into this object's local space, so the combined
        // vertices land in place once attached here.
        Matrix4x4 myTransform = transform.worldToLocalMatrix;
        //Hashtable is a dictionary as we can store key, and value where Key has to be unique and Value can be duplicate

        Hashtable materialToMesh = new Hashtable();

        for (int i = 0; i < filters.Length; i++)
        {
            //MeshFilter is a component used to store Mesh
            MeshFilter filter = (MeshFilter)filters[i];
            //Renderer is the base class of the components that draw a Mesh
            Renderer curRenderer = filters[i].GetComponent<Renderer>();
            MeshCombineUtility.MeshInstance instance = new MeshCombineUtility.MeshInstance();
            instance.mesh = filter.sharedMesh;

            // Filters without an enabled renderer or a mesh are skipped and left untouched.
            if (curRenderer != null && curRenderer.enabled && instance.mesh != null)
            {
                instance.transform = myTransform * filter.transform.localToWorldMatrix;

                Material[] materials = curRenderer.sharedMaterials;

                for (int m = 0; m < materials.Length; m++)
                {
                    // If there are more materials than submeshes, the extra ones reuse the last
                    // submesh. For example, 3 materials on a 2-submesh mesh map to 0, 1, 1.
                    instance.subMeshIndex = Math.Min(m, instance.mesh.subMeshCount - 1);

                    // Instances are grouped by shared material, so each material yields one
                    // combined mesh.
                    ArrayList objects = (ArrayList)materialToMesh[materials[m]];
                    if (objects != null)
                    {
                        objects.Add(instance);
                    }
                    else
                    {
                        objects = new ArrayList();
                        objects.Add(instance);
                        materialToMesh.Add(materials[m], objects);
                    }
                }

                // The source renderer is switched off so its geometry is not drawn twice.
                curRenderer.enabled = false;
            }
        }

        foreach (DictionaryEntry de in materialToMesh)
        {
            ArrayList elements = (ArrayList)de.Value;
            MeshCombineUtility.MeshInstance[] instances = (MeshCombineUtility.MeshInstance[])elements.ToArray(typeof(MeshCombineUtility.MeshInstance));

            // With a single material the combined mesh goes on this object, otherwise a child object is created per material
            if (materialToMesh.Count == 1)
            {
                // Missing components are added, and any mesh already on this object's MeshFilter
                // is replaced.
                if (GetComponent(typeof(MeshFilter)) == null)
                    gameObject.AddComponent(typeof(MeshFilter));
                if (!GetComponent("MeshRenderer"))
                    gameObject.AddComponent<MeshRenderer>();
                
                //MeshCombineUtility combines the given mesh instances into one single mesh, which saves draw calls
                MeshFilter filter = (MeshFilter)GetComponent(typeof(MeshFilter));
                filter.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
                
                GetComponent<Renderer>().material = (Material)de.Key;
                GetComponent<Renderer>().enabled = true;
            }
            else
            {
                // The identity local transform keeps the vertices, already in this object's space,
                // where they belong.
                GameObject go = new GameObject("Combined mesh");
                go.transform.parent = transform;
                go.transform.localScale = Vector3.one;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localPosition = Vector3.zero;
                go.AddComponent(typeof(MeshFilter));
                go.AddComponent<MeshRenderer>();
                go.GetComponent<Renderer>().material = (Material)de.Key;
                MeshFilter filter = (MeshFilter)go.GetComponent(typeof(MeshFilter));
                filter.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
            }
        }
    }
}
