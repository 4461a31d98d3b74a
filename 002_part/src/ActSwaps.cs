/*
 * Replaces a placeholder object during Awake with a prefab picked by the dungeon level in
 * Player.dunglvl. Levels come in bands of four, 0–3, 4–7, 8–11, 12–15 and 16–19. Each band spawns
 * a T-suffixed prefab when senTrue is set and a plain one when it is not, though 0–3 and 16–19
 * have only a T variant and 8–11 only a plain one. The chosen prefab appears at this object's
 * position and rotation and the placeholder is destroyed. When no prefab applies, or its field is
 * null, the placeholder stays.
 */
using UnityEngine;

[System.Serializable]
public class ActSwaps : MonoBehaviour
{
    /// <summary>
    /// act2, act3 and act4 are the plain prefabs spawned for levels 4–7, 8–11 and 12–15 when
    /// senTrue is false.
    /// </summary>
    public new GameObject act2;

    public new GameObject act3;

    public new GameObject act4;

    public new GameObject act5;

    /// <summary>
    /// senTree gates the random roll that can set senTrue, and senTrue selects the T-suffixed
    /// prefabs.
    /// </summary>
    public bool senTree;

    public bool senTrue;

    /// <summary>
    /// T-suffixed variants are used as follows: actT for levels 0–3, act2T for 4–7, act4T for 12–15
    /// and act5T for 16–19, with none for 8–11.
    /// </summary>
    public new GameObject actT;

    public new GameObject act2T;

    public new GameObject act3T;

    public new GameObject act4T;

    public new GameObject act5T;

    /// <summary>
    /// num is the exclusive upper bound of the roll in Awake, and num2 holds the rolled value.
    /// </summary>
    public new int num;

    public new int num2;

    public ActSwaps()
    {
        // A default of 5 gives rolls 0–4; a value saved with the scene or prefab replaces it when
        // Unity deserializes the component.
        num = 5;
    }

    public new virtual void Awake()
    {
        // Both flags are reset here, before they are read, so values set in the inspector do not
        // carry into the choice below.
        senTrue = false;
        senTree = false;
        if (senTree)
        {
            // Random.Range with int arguments excludes the upper bound, so with num 5 the roll is
            // 0–4 and landing on 3 is one chance in five.
            num2 = Random.Range(0, num);
            
            if (num2 == 3)
            {
                senTrue = true;
            }
        }
        
        // The level is held as a float and matched against the whole numbers 0–19; any other
        // value, including a fractional one, matches no branch and leaves the placeholder
        // untouched.
        float _switch1 = Player.dunglvl;
        
        if (_switch1 == 0)
        {
            if (senTrue && actT != null)
            {
                // Spawning comes before Destroy so the new object copies this transform; Destroy
                // is deferred to the end of the frame, so the transform is still valid here.
                Instantiate(actT, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 1)
        {
            if (senTrue && actT != null)
            {
                Instantiate(actT, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 2)
        {
            if (senTrue && actT != null)
            {
                Instantiate(actT, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 3)
        {
            if (senTrue && actT != null)
            {
                Instantiate(actT, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 4)
        {
            // Levels 4–7 pick act2T when senTrue is set and act2 otherwise; a null field for the
            // selected variant leaves the placeholder, with no fallback to the other variant.
            if (senTrue)
            {
                if (act2T != null)
                {
                    Instantiate(act2T, transform.position, transform.rotation);
                    Destroy(gameObject);
                }
            }
            else if (act2 != null)
            {
                Instantiate(act2, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 5)
        {
            if (senTrue)
            {
                if (act2T != null)
                {
                    Instantiate(act2T, transform.position, transform.rotation);
                    Destroy(gameObject);
                }
            }
            else if (act2 != null)
            {
                Instantiate(act2, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 6)
        {
            if (senTrue)
            {
                if (act2T != null)
                {
                    Instantiate(act2T, transform.position, transform.rotation);
                    Destroy(gameObject);
                }
            }
            else if (act2 != null)
            {
                Instantiate(act2, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 7)
        {
            if (senTrue)
            {
                if (act2T != null)
                {
                    Instantiate(act2T, transform.position, transform.rotation);
                    Destroy(gameObject);
                }
            }
            else if (act2 != null)
            {
                Instantiate(act2, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 8)
        {
            // Levels 8–11 have no T variant, so with senTrue set nothing is spawned and the
            // placeholder stays.
            if (senTrue)
            {
            }
            else if (act3 != null)
            {
                Instantiate(act3, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 9)
        {
            if (senTrue)
            {
            }
            else if (act3 != null)
            {
                Instantiate(act3, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 10)
        {
            if (senTrue)
            {
            }
            else if (act3 != null)
            {
                Instantiate(act3, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 11)
        {
            if (senTrue)
            {
            }
            else if (act3 != null)
            {
                Instantiate(act3, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 12)
        {
            // Levels 12–15 follow the same pattern as 4–7, using act4T and act4.
            if (senTrue)
            {
                if (act4T != null)
                {
                    Instantiate(act4T, transform.position, transform.rotation);
                    Destroy(gameObject);
                }
            }
            else if (act4 != null)
            {
                Instantiate(act4, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 13)
        {
            if (senTrue)
            {
                if (act4T != null)
                {
                    Instantiate(act4T, transform.position, transform.rotation);
                    Destroy(gameObject);
                }
            }
            else if (act4 != null)
            {
                Instantiate(act4, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 14)
        {
            if (senTrue)
            {
                if (act4T != null)
                {
                    Instantiate(act4T, transform.position, transform.rotation);
                    Destroy(gameObject);
                }
            }
            else if (act4 != null)
            {
                Instantiate(act4, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 15)
        {
            if (senTrue)
            {
                if (act4T != null)
                {
                    Instantiate(act4T, transform.position, transform.rotation);
                    Destroy(gameObject);
                }
            }
            else if (act4 != null)
            {
                Instantiate(act4, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 16)
        {
            // Levels 16–19 spawn act5T only when senTrue is set; otherwise the placeholder stays.
            if (senTrue)
            {
                Instantiate(act5T, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 17)
        {
            if (senTrue)
            {
                Instantiate(act5T, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 18)
        {
            if (senTrue)
            {
                Instantiate(act5T, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        else if (_switch1 == 19)
        {
            if (senTrue)
            {
                Instantiate(act5T, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
        
    }

    /// <summary>
    /// Update and Main are empty, so all of this component's work happens in Awake.
    /// </summary>
    public new virtual void Update()
    {
    }

    public new virtual void Main()
    {
    }
}
