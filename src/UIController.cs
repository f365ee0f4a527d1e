/*
 * Switches the game screens. Each Show method turns on one window among main menu, gameplay, shop,
 * game over, second chance and win, and turns off the other five. Texts come from GameController
 * and the cross-scene LevelController. Start opens the main menu. The coin popup is shown on the
 * menu and win screens and hidden on gameplay, shop and HideAllUI. Game over and second chance
 * leave it as it was. ScaleTimer pulses the timer text.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour
{
    private GameController _gameController;
    private Player _player;

    [SerializeField]
    private GameObject _mainMenuWindow;

    [SerializeField]
    private GameObject _winWindow;

    [SerializeField]
    private GameObject _gameOverWindow;

    [SerializeField]
    private GameObject _gamePlayWindow;

    [SerializeField]
    private GameObject _secondChanceWindow;
    
    [SerializeField]
    private GameObject _shopWindow;

    [SerializeField]
    private CoinPopup _coinPopup;

    [SerializeField]
    private AnimalPopup _animalPopup;

    [Space]
    [SerializeField]
    private Text _win_LevelNumberPassedText;

    [SerializeField]
    private Text _main_CurrentLevelText;

    [SerializeField]
    private Text _game_TimerText;

    [SerializeField]
    private Text _game_CatchAnimalsCount;

    [SerializeField]
    private Text _game_MustCatchAnimalsCount;

    private String timerPrefix = "0:";
    private String timerPrefix2 = "0:0";

    /// <summary>
    /// FindObjectOfType returns null when the scene has no GameController, and the gameplay text
    /// updaters would then throw.
    /// </summary>
    private void Awake()
    {
        _gameController = FindObjectOfType<GameController>();
        _player = FindObjectOfType<Player>();
    }

    void Start()
    {
        ShowMainMenu();
    }

    /// <summary>
    /// The level label is refreshed each time the menu opens, so it matches LevelController at that
    /// moment.
    /// </summary>
    public void ShowMainMenu()
    {
        _winWindow.SetActive(false);
        _gameOverWindow.SetActive(false);
        _gamePlayWindow.SetActive(false);
        _secondChanceWindow.SetActive(false);
        _shopWindow.SetActive(false);

        _mainMenuWindow.SetActive(true);
        UpdateMainMenuWindowInfo();
        _coinPopup.Show();
    }

    public void ShowGamePlay()
    {
        _winWindow.SetActive(false);
        _gameOverWindow.SetActive(false);
        _secondChanceWindow.SetActive(false);
        _shopWindow.SetActive(false);

        _mainMenuWindow.SetActive(false);
        _gamePlayWindow.SetActive(true);

        UpdateGamePlayInfo();
        _coinPopup.Hide();
    }

    public void ShowShop()
    {
        _winWindow.SetActive(false);
        _gameOverWindow.SetActive(false);
        _gamePlayWindow.SetActive(false);
        _secondChanceWindow.SetActive(false);

        _mainMenuWindow.SetActive(false);
        _shopWindow.SetActive(true);

        _coinPopup.Hide();
    }

    public void ShowGameOver()
    {
        _winWindow.SetActive(false);
        _gamePlayWindow.SetActive(false);
        _secondChanceWindow.SetActive(false);

        _mainMenuWindow.SetActive(false);
        _shopWindow.SetActive(false);

        _gameOverWindow.SetActive(true);
    }

    public void ShowSecondChanceWindow()
    {
        _winWindow.SetActive(false);
        _gameOverWindow.SetActive(false);
        _gamePlayWindow.SetActive(false);

        _mainMenuWindow.SetActive(false);
        _shopWindow.SetActive(false);

        _secondChanceWindow.SetActive(true);
    }

    /// <summary>
    /// The win text is filled after the window is turned on and reads LevelController's
    /// PreviousLevel.
    /// </summary>
    public void ShowWinWindow()
    {
        _gameOverWindow.SetActive(false);
        _gamePlayWindow.SetActive(false);

        _mainMenuWindow.SetActive(false);
        _shopWindow.SetActive(false);

        _secondChanceWindow.SetActive(false);

        _winWindow.SetActive(true);
        _coinPopup.Show();
        UpdateWinWindowInfo();
    }

    public void HideAllUI()
    {
        _gameOverWindow.SetActive(false);
        _gamePlayWindow.SetActive(false);

        _mainMenuWindow.SetActive(false);
        _shopWindow.SetActive(false);

        _secondChanceWindow.SetActive(false);

        _winWindow.SetActive(false);
        _coinPopup.Hide();
    }

    public void ShowCoinPopup()
    {
        _coinPopup.ShowAuto();
    }
    public void ShowAnimalPopup(int animalId)
    {
        _animalPopup.ShowAuto(animalId);
    }

    public void UpdateWinWindowInfo()
    {
        _win_LevelNumberPassedText.text = "LEVEL " + CrossSceneSingelton<LevelController>.Instance.PreviousLevel + " PASSED!";
    }

    public void UpdateMainMenuWindowInfo()
    {
        _main_CurrentLevelText.text = "LEVEL " + CrossSceneSingelton<LevelController>.Instance.CurrentLevel.ToString();
    }

    public void UpdateGamePlayInfo()
    {
        UpdateGamePlayCatchAnimalsCount();
        UpdateGamePlayTimer();
        UpdateGamePlayMustCatchAnimalsCount();
    }

    public void UpdateGamePlayMustCatchAnimalsCount()
    {
        _game_MustCatchAnimalsCount.text = _gameController.MustCatchAnimals.ToString();
    }

    public void UpdateGamePlayCatchAnimalsCount()
    {
        _game_CatchAnimalsCount.text = _gameController.CurrentCatchAnimalCount.ToString();
    }

    public void UpdateGamePlayTimer()
    {
        // Picks the prefix by size so the timer reads like seconds. A value of 7 becomes "0:07"
        // and a value of 42 becomes "0:42".
        _game_TimerText.text = (_gameController.TimerCurrentValue < 10 ? timerPrefix2 : timerPrefix) + _gameController.TimerCurrentValue;
    }

    public void ScaleTimer()
    {
        StartCoroutine(ScaleText());
    }

    /// <summary>
    /// After a 0.2 s wait, the timer text grows from scale 1 to 1.5 at one unit per second of frame
    /// time and then shrinks back, so the pulse lasts about one second. The last shrinking frame
    /// leaves the scale just above 1, so the final line sets it to exactly one. Each ScaleTimer
    /// call starts its own coroutine.
    /// </summary>
    private IEnumerator ScaleText()
    {
        yield return new WaitForSeconds(0.2f);
        float tick = 1f;
        while (tick < 1.5f)
        {
            _game_TimerText.transform.localScale = new Vector3(tick, tick, 1f);
            tick += Time.deltaTime;
            yield return null;
        }
        while (tick > 1f)
        {
            _game_TimerText.transform.localScale = new Vector3(tick, tick, 1f);
            tick -= Time.deltaTime;
            yield return null;
        }
        _game_TimerText.transform.localScale = Vector3.one;
    }
}
