/*
 * Controls an animal's circle pointer and the "isRun" integer on its Animator, and can spin the
 * object toward a random rotation and then destroy it.
 */
using System.Collections;
using UnityEngine;

public class AnimalComponents : MonoBehaviour
{
    [SerializeField]
    private GameObject circlePointer;
    [SerializeField]
    private Animator animalAnimator;
    float rotationSpeed = 6;

    public void SetActiveCirclePointer(bool state, int isRunAnim)
    {
        circlePointer.SetActive(state);
        animalAnimator.SetInteger("isRun", isRunAnim);
    }

    public void EnableAnimationOnFirstCow()
    {
        // If no Animator is assigned, the first child's Animator is used instead.
        if (animalAnimator == null)
        {
            transform.GetChild(0).GetComponent<Animator>().SetInteger("isRun", 1);
            return;
        }
        animalAnimator.SetInteger("isRun", 1);
    }
    public void DelayedRotationAndDestroy()
    {
        StartCoroutine(RandomRotation());
    }

    private IEnumerator RandomRotation()
    {
        // Each of x, y and z is a random integer from -180 to 179, and w is 1.
        Quaternion qRotation = new Quaternion(Random.Range(-180, 180), Random.Range(-180, 180), Random.Range(-180, 180), 1);
        // The loop runs about 250 frames (5 / 0.02), however long each frame takes.
        for (float i = 5; i > 0; i -= 0.02f)
        {
            // Each frame moves a deltaTime × 6 fraction of the remaining distance, so the turn
            // eases toward the target.
            transform.rotation = Quaternion.Lerp(transform.rotation, qRotation, Time.deltaTime * rotationSpeed);
            yield return null;
        }
        Destroy(gameObject);
    }
}
