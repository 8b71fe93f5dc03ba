/*
 * Runs a scripted chat. Every message starts hidden, each player answer appears at once, and the
 * next message follows two seconds later through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Artemis_Script : MonoBehaviour
{
    public List<GameObject> artMessages;
    public List<GameObject> playerMessages;
    public Button answerButton;
    public Button nextButton;
    bool sendText;
    public GameObject messageBubble, messageParent;
    public Canvas canva;
    int clicker;
    Touch touch;
    [SerializeField] int questions, answers;

    // Start is called before the first frame update
    void Start()
    {
        foreach(var message in artMessages)
        {
            message.SetActive(false);
        }

        foreach(var message in playerMessages)
        {
            message.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (questions == 5)
        {
            nextButton.gameObject.SetActive(true);
        }
    }

    public void NextQuestion()
    {
        // questions is the index of the next message to show, so the list needs at least six
        // entries.
        artMessages[questions].SetActive(true);
        questions += 1;

        // Starting from 3, message 3 shows and the count reaches 4. It then jumps to 5 and message
        // 5 shows, so Update enables nextButton.
        if (questions == 4)
        {
            questions = 5;
            artMessages[questions].SetActive(true);
        } 
    }

    public void PlayerAnswers()
    {
        // The answer is shown at once; Waiter shows the next question two seconds later.
        playerMessages[answers].SetActive(true);
        sendText = true;
        StartCoroutine(Waiter());

        // Advanced after the reveal, so each call shows the next player message in list order.
        answers += 1;
    }

    IEnumerator Waiter()
    {
        if (sendText)
        {
            sendText = false;
        }
        yield return new WaitForSeconds(2);
        NextQuestion();
    }

    
}
