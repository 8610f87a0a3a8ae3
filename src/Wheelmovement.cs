/*
 * Reacts to whatever enters this object's trigger and picks a response from the other object's
 * tag. Each check in OnTriggerEnter is a separate if, so the tags are tested in order and every
 * branch whose tag matches runs. A response can play a sound through the shared sfx.instance,
 * destroy or hide the touched object, spawn a short-lived prefab copy at its position, or switch
 * on a pre-placed scene object. The only state kept between contacts is the alreadyChips flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity adds an AudioSource when this component is attached to an object that lacks one, although
/// every sound below is played through sfx.instance.
/// </summary>
[RequireComponent (typeof(AudioSource))]
public class Wheelmovement : MonoBehaviour
{
    /// <summary>
    /// Prefab and scene references are assigned in the Inspector. A branch that uses one left
    /// unassigned fails when its tag is touched.
    /// </summary>
    public GameObject cokeEffect;
    public GameObject SodaPin;
    public GameObject toyobjects;
    public GameObject Watermelonobjects;
    public GameObject Bottlecap;
    public GameObject potobjects;
    public GameObject mobobjects;
    public GameObject mouseobjects;
    public GameObject mouseobjects1;
    public GameObject mouseobjects2;
    public GameObject mouseobjects3;
    public GameObject mouseobjects4;
    public GameObject mouseobjects5;
    public GameObject shellobjects;
    public GameObject legoobjects;
    public GameObject bulbobjects;
    public GameObject guitarobjects;
    public GameObject gogglesobjects;
    public GameObject diamondobjects;
    public GameObject beachball;
    public GameObject rubixobjects;
    public GameObject Greencandyeffect;
    public GameObject Pinkcandyeffect;
    public GameObject Browncandyeffect;
    public GameObject Chips;
    /// <summary>
    /// This flag is set on the first "Chips" contact and never cleared here, so the chips sound
    /// plays at most once for the lifetime of this component.
    /// </summary>
    private bool alreadyChips = false;


    void Start()
    {

    }

    /// <summary>
    /// StartCoroutine returns at the first yield, so the lines after each call in OnTriggerEnter
    /// run in the same frame without waiting the two seconds.
    /// </summary>
    IEnumerator Broke()
    {
        yield return new WaitForSeconds(2f);
        
    }

     IEnumerator Toy()
     {
        yield return new WaitForSeconds(2f);
        
     }
    /// <summary>
    /// Unity calls this when another collider starts overlapping this trigger. Any branch that
    /// plays a sound needs sfx.instance to be set first.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("broken"))
        {
            StartCoroutine(Broke());
            
            Destroy(other.gameObject);
            
        }

        // The three candy branches differ only in tag and effect prefab. The effect copy is
        // removed 8 seconds after it appears, while the candy itself goes at the end of the frame.
        if (other.gameObject.CompareTag("Candy"))
        {
            sfx.instance.Candybrokesound();
            GameObject clone;
            clone = Instantiate(Greencandyeffect, other.gameObject.transform.position, Quaternion.identity);
            Destroy(clone, 8.0f);
            
            Destroy(other.gameObject);
        }

        if (other.gameObject.CompareTag("PinkCandy"))
        {
            sfx.instance.Candybrokesound();
            GameObject clone;
            clone = Instantiate(Pinkcandyeffect, other.gameObject.transform.position, Quaternion.identity);
            Destroy(clone, 8.0f);

            Destroy(other.gameObject);
        }

        if (other.gameObject.CompareTag("brownCandy"))
        {
            sfx.instance.Candybrokesound();
            GameObject clone;
            clone = Instantiate(Browncandyeffect, other.gameObject.transform.position, Quaternion.identity);
            Destroy(clone, 8.0f);

            Destroy(other.gameObject);
        }

        if (other.gameObject.CompareTag("rubix"))
        {

            sfx.instance.Rubixcube();
            // Destroy defers removal until the current frame ends, so
            // other.gameObject.transform.position can still be read for the spawn on the following
            // lines.
            Destroy(other.gameObject);
            GameObject clone;
            clone = Instantiate(rubixobjects, other.gameObject.transform.position, Quaternion.identity);
            Destroy(clone, 0.5f);
        }

        // Sound-only branches like this one leave the touched object in the scene, so the sound
        // plays again on every new entry.
        if (other.gameObject.CompareTag("spikes"))
        {
            sfx.instance.tyrepuncture();
        }

        if (other.gameObject.CompareTag("Tomato"))
        {

            sfx.instance.Squeezesound();
        }

        if (other.gameObject.CompareTag("Crayons"))
        {

            sfx.instance.Squeezesound();
        }

        if (other.gameObject.CompareTag("toys"))
        {
            sfx.instance.Toysoundbroken();
            Destroy(other.gameObject);
            
        }

        if (other.gameObject.CompareTag("ballon"))
        {
            sfx.instance.ballonsound();
        }

        // Without the flag check, each re-entry into a chips object would replay the sound.
        if (other.gameObject.CompareTag("Chips") && alreadyChips == false)
        {

            sfx.instance.Chipssound();
            alreadyChips = true;
        }

        if (other.gameObject.CompareTag("guitar"))
        {

            sfx.instance.Toysoundbroken();
            Destroy(other.gameObject);
            StartCoroutine(Toy());
            GameObject clone;
            clone = Instantiate(guitarobjects, other.gameObject.transform.position, Quaternion.identity);
            Destroy(clone, 0.5f);
     
        }

        if (other.gameObject.CompareTag("diamond"))
        {
            sfx.instance.glassbroken();
            Destroy(other.gameObject);
            StartCoroutine(Toy());
            GameObject clone;
            clone = Instantiate(diamondobjects, other.gameObject.transform.position, Quaternion.identity);
            Destroy(clone, 0.5f);

        }

        if (other.gameObject.CompareTag("goggles"))
        {

            sfx.instance.Toysoundbroken();
            Destroy(other.gameObject);
            StartCoroutine(Toy());
            GameObject clone;
            clone = Instantiate(gogglesobjects, other.gameObject.transform.position, Quaternion.identity);
            Destroy(clone, 0.5f);

        }

        if (other.gameObject.CompareTag("lego"))
        {

            sfx.instance.Toysoundbroken();
            Destroy(other.gameObject);
            StartCoroutine(Toy());
            GameObject clone;
            clone = Instantiate(legoobjects, other.gameObject.transform.position, Quaternion.identity);
            Destroy(clone, 0.5f);

        }

        if (other.gameObject.CompareTag("blub"))
        {

            sfx.instance.glassbroken();
            Destroy(other.gameObject);
            GameObject clone;
            clone = Instantiate(bulbobjects, other.gameObject.transform.position, Quaternion.identity);
            Destroy(clone, 0.5f);

        }

        if (other.gameObject.CompareTag("shell"))
        {
            
            sfx.instance.Toysoundbroken();
            Destroy(other.gameObject);
            GameObject clone;
            clone = Instantiate(shellobjects, other.gameObject.transform.position, Quaternion.identity);
            Destroy(clone, 0.5f);
          
        }

        if (other.gameObject.CompareTag("pot"))
        {

            sfx.instance.Toysoundbroken();
            Destroy(other.gameObject);
            StartCoroutine(Toy());
            GameObject clone;
            clone = Instantiate(potobjects, other.gameObject.transform.position, Quaternion.identity);
            // Pot debris is removed after 0.1 s, a fifth of the half second used by the other
            // debris branches.
            Destroy(clone, 0.1f);

        }

        // Objects tagged "potorg" are removed with no sound and no effect.
        if (other.gameObject.CompareTag("potorg"))
        {

            Destroy(other.gameObject);
           

        }


        if (other.gameObject.CompareTag("mobile"))
        {

            sfx.instance.Toysoundbroken();
            Destroy(other.gameObject);
            GameObject clone;
            clone = Instantiate(mobobjects, other.gameObject.transform.position, Quaternion.identity);
            Destroy(clone, 0.5f);

        }

        if (other.gameObject.CompareTag("mouse"))
        {

            sfx.instance.Toysoundbroken();
            Destroy(other.gameObject);
            // The mouse branches switch on a scene object instead of spawning a copy, so each
            // piece appears at its own placed position rather than where the mouse was hit. Tags
            // "mouse" through "mouse5" map one-to-one to mouseobjects through mouseobjects5.
            mouseobjects.SetActive(true);

        }

        if (other.gameObject.CompareTag("mouse1"))
        {

            sfx.instance.Toysoundbroken();
            Destroy(other.gameObject);
            mouseobjects1.SetActive(true);

        }

        if (other.gameObject.CompareTag("mouse2"))
        {

            sfx.instance.Toysoundbroken();
            Destroy(other.gameObject);
            mouseobjects2.SetActive(true);

        }

        if (other.gameObject.CompareTag("mouse3"))
        {

            sfx.instance.Toysoundbroken();
            Destroy(other.gameObject);
            mouseobjects3.SetActive(true);

        }

        if (other.gameObject.CompareTag("mouse4"))
        {

            sfx.instance.Toysoundbroken();
            Destroy(other.gameObject);
            mouseobjects4.SetActive(true);

        }

        if (other.gameObject.CompareTag("mouse5"))
        {

            sfx.instance.Toysoundbroken();
            Destroy(other.gameObject);
            mouseobjects5.SetActive(true);

        }

        if (other.gameObject.CompareTag("beachball"))
        {

            sfx.instance.ballonsound();
            // This hides the object held in the beachball field, which need not be the collider
            // that entered.
            beachball.SetActive(false);
        }

        if (other.gameObject.CompareTag("Watermelon"))
        {
            sfx.instance.Squeezesound();
            // The watermelon is deactivated rather than destroyed, so it stays in the scene
            // hidden, and its position is still read for the spawned pieces.
            other.gameObject.SetActive(false);
            GameObject clone;
            clone = Instantiate(Watermelonobjects, other.gameObject.transform.position, Quaternion.identity);
            Destroy(clone, 0.5f);
        }

        if (other.gameObject.CompareTag("bottle"))
        {

            sfx.instance.pastessound();
        }

        if (other.gameObject.CompareTag("pumpkin"))
        {

            sfx.instance.Squeezesound();
            // The pumpkin is hidden the same way, but no pieces are spawned.
            other.gameObject.SetActive(false);
        }

        if (other.gameObject.CompareTag("milkcan cap"))
        {

            // The cap copy is placed at this object's own position and rotation, not at the
            // touched object. This branch never removes it, so each entry adds another cap.
            Instantiate(Bottlecap, transform.position, transform.rotation);
        }

        if (other.gameObject.CompareTag("Milkcan"))
        {
           
        }

        if (other.gameObject.CompareTag("Robot"))
        {

            sfx.instance.Toysoundbroken();
        }

        if (other.gameObject.CompareTag("sodaCan"))
        {
            // This hides the SodaPin reference no matter which soda can was touched.
            SodaPin.SetActive(false);
        }
    }

}
