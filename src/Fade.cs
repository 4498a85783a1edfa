/*
 * Fades a CanvasGroup. With _inicial set, alpha drops from its current value until the object is
 * destroyed. Otherwise alpha starts at 0 and rises to 1, taking about a second for either
 * direction.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Fade : MonoBehaviour {

    public bool _inicial;
    float alfa;

    public void Awake()
    {
        if (_inicial)
        {
            StartCoroutine(DoFade());
        }
        else
        {
            CanvasGroup _group = GetComponent<CanvasGroup>();
            _group.alpha = 0;
            StartCoroutine(DoFade2());
        }
    }

    IEnumerator DoFade()
    {
        CanvasGroup _group = GetComponent<CanvasGroup>();
        while (_group.alpha > 0)
        {
            _group.alpha -= Time.deltaTime;
            yield return null;

        }

        // Destroy takes effect at the end of the frame, so the next line still reaches the live
        // component.
        Destroy(gameObject);
        _group.interactable = false;
    }

    IEnumerator DoFade2()
    {
        CanvasGroup _group = GetComponent<CanvasGroup>();
        while (_group.alpha < 1)
        {
            alfa += Time.deltaTime;
            // alfa is clamped so that alpha lands exactly on 1 and the loop can end.
            if (alfa < 1)
            {
                _group.alpha = alfa;
            }
            else
            {
                _group.alpha = 1;
            }
            yield return null;

        }
        _group.interactable = false;
    }
}
