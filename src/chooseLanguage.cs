/*
 * Holds the game's interface texts in nine parallel string lists, each indexed 0 to 52, and
 * publishes one of them through the static chooseLang. Awake gives every list 53 placeholder
 * slots, reads the saved integer code under the PlayerPrefs key "chooseLanguageHorse" (0 when
 * absent), fills all lists in languagesText and then calls changeLangFlag. That method points
 * chooseLang at the list for the code. Other code then reads chooseLanguage.chooseLang[index]. The
 * slots must exist before languagesText runs, because it writes by index and cannot grow a list.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

/// <summary>
/// Unity calls Awake once when this component's object is initialised, and Awake is the only place
/// in this class that reads the saved language code; after that only explicit changeLangFlag calls
/// change the selection.
/// </summary>
public class chooseLanguage : MonoBehaviour
{
    /// <summary>
    /// Set only in Awake from PlayerPrefs and handed straight to changeLangFlag; later
    /// changeLangFlag calls do not update it, so it keeps the code that was active at load time.
    /// </summary>
    int nrLanguage;// 0 eng
    /// <summary>
    /// Public List fields on a MonoBehaviour are serialized by Unity. Any entries saved in the
    /// scene would sit before the 53 entries that Awake appends, and languagesText overwrites
    /// indices 0 to 52 by position. An index has the same message in all nine lists, so a caller's
    /// index works whatever language is chosen.
    /// </summary>
    public List<string> plLang = new List<string>();
    /// <summary>
    /// This list is selected by code 0, which is also what Awake uses when no preference has been
    /// saved.
    /// </summary>
    public List<string> engLang = new List<string>();
    public List<string> rosLang = new List<string>();
    public List<string> turLang = new List<string>();
    public List<string> frLang = new List<string>();
    public List<string> portLang = new List<string>();
    public List<string> gerLang = new List<string>();
    public List<string> spLang = new List<string>();
    public List<string> itLang = new List<string>();
	
    /// <summary>
    /// Static, so one shared value serves every instance and every reader. After changeLangFlag it
    /// refers to one of this component's lists, not a copy. Before the first Awake it is an empty
    /// list, and indexing it then throws ArgumentOutOfRangeException.
    /// </summary>
    public static List<string> chooseLang = new List<string>();

    /// <summary>
    /// The order is fixed: grow the lists, read the saved code, fill the texts, select a list.
    /// Filling before growing would throw, and selecting before filling would publish the "0"…"52"
    /// placeholders.
    /// </summary>
    void Awake()
    {
        // 53 is the number of message indices, 0 to 52, that languagesText writes. If a message
        // index is added there, this bound must grow with it, or the new indexer write throws
        // ArgumentOutOfRangeException.
        for (int i = 0; i < 53 ; i++)
        {
            // Because the field is static, this appends to whichever list chooseLang refers to
            // when Awake runs. On the first run that is the initial empty list, which ends up
            // holding "0" to "52". If no switch case later matches, those placeholders are what
            // readers get.
            chooseLang.Add(i.ToString());
            // Add only appends, so these placeholder strings create the index positions that
            // languagesText fills a few steps later. The value i.ToString() is never shown once
            // the real text has been written over it.
            plLang.Add(i.ToString());
            engLang.Add(i.ToString());
            rosLang.Add(i.ToString());
            turLang.Add(i.ToString());
            frLang.Add(i.ToString());
            portLang.Add(i.ToString());
            gerLang.Add(i.ToString());
            spLang.Add(i.ToString());
            itLang.Add(i.ToString());
        }

        // A missing key leads to code 0 and so to engLang. This class only reads the key and never
        // calls PlayerPrefs.SetInt, so a chosen language is remembered only if something else
        // writes that key.
        if (!PlayerPrefs.HasKey("chooseLanguageHorse"))
        {// 0 eng
            nrLanguage = 0;
        }
        else
        {
            // The stored integer is not range-checked here. A 2, a negative number or anything
            // above 9 reaches the switch's default branch, which leaves chooseLang unchanged.
            nrLanguage = PlayerPrefs.GetInt("chooseLanguageHorse");
        }
        // Fills all nine lists. changeLangFlag calls languagesText again on the next line, but it
        // writes the same constants to the same indices, so the second pass leaves the result
        // unchanged.
        languagesText();
        // Publishes the list that matches the loaded code. For example, with a saved value of 7,
        // chooseLang becomes gerLang, and chooseLanguage.chooseLang[44] then returns "Schauen Sie
        // sich die Karte.".
        changeLangFlag(nrLanguage);
    }

    /// <summary>
    /// Public, so other components can switch language at run time. It rebuilds the texts and
    /// repoints chooseLang, but it does not save the code or update nrLanguage. For example,
    /// changeLangFlag(5) makes chooseLang refer to frLang, so chooseLang[17] returns "Maison".
    /// Texts already placed on screen are not refreshed by this method; only later reads of
    /// chooseLang see the new language.
    /// </summary>
    public void changeLangFlag(int value)
    {  // 0 eng
        // 1 pl
        // 2 n/a
        // 3 ros
        // 4 tur
        // 5 fr
        // 6 port
        // 7 ger
        // 8 sp
        // 9 it
        languagesText();
        // The mapping follows the codes in the comment above, and code 2 has no case. Unmatched
        // values fall to default without an exception. For example, on a first Awake with a saved
        // 2, chooseLang keeps the "0"…"52" placeholder strings.
        switch (value)
        {
            case 0:
                // This is a reference assignment. From now on, chooseLang and engLang are the same
                // list object, so a later write to engLang is visible through chooseLang[i] at
                // once. With this case, chooseLang[4] returns "Defense " with its trailing space.
                chooseLang = engLang;
                break;
            case 1:
                // Code 1 selects the Polish texts. For example, chooseLang[8] then reads "WYRZUĆ"
                // and chooseLang[10] reads "UŻYJ".
                chooseLang = plLang;
                break;
            case 3:
                chooseLang = rosLang;
                break;
            case 4:
                chooseLang = turLang;
                break;
            case 5:
                chooseLang = frLang;
                break;
            case 6:
                chooseLang = portLang;
                break;
            case 7:
                chooseLang = gerLang;
                break;
            case 8:
                chooseLang = spLang;
                break;
            case 9:
                chooseLang = itLang;
                break;
            // An invalid code changes nothing. The previously selected list, or the placeholders,
            // stay published.
            default:
                break;
        }
    }
    /// <summary>
    /// Writes every message by position into each of the nine lists, so each list needs Count of at
    /// least 53 first; a shorter list throws ArgumentOutOfRangeException at its first missing
    /// index. Calling it again rewrites the same constants, so repeated calls are harmless. To add
    /// a message, append the same index to all nine blocks and raise the Awake loop bound.
    /// </summary>
    void languagesText()
    {
        // Indices 0 to 3 are yes/no prompts: 0 asks about quitting the game, 1 and 3 ask about
        // travelling to a named location, and 2 asks about returning to town.
        plLang[0] = "Czy chcesz wyść z gry?";
		plLang[1] = "Czy chcesz iść do 'Zimowej Góry'?";
		plLang[2] = "Czy chcesz wrócić do miasta?";
		plLang[3] = "Czy chcesz iść do 'Doliny orientu'?";
		// Indices 4 to 6 are stat labels. They end with a space in every language, so any text
		// appended after them appears separated from the label.
		plLang[4] = "Obrona ";
		plLang[5] = "Atak "; 
		plLang[6] = "Szybkość ";
		// Index 7 is a short note that an item is only for the horse.
		plLang[7] = "Tylko dla konia.";
        // Indices 8 to 10 are action button labels. In plLang and engLang they are stored in upper
        // case, while other lists use their own casing, so what the button shows is exactly the
        // stored text.
        plLang[8] = "WYRZUĆ";
		plLang[9] = "WYMIANA";
        plLang[10] = "UŻYJ";
        // Index 11 reports a full inventory; index 12 asks the player to wait for the red timer
        // before riding again.
        plLang[11] = "Brak wolnego miejsca w ekwipunku.";
        plLang[12] = "Chciałbym pojeździć później. Czekaj aż czerwony zegar odliczy czas.";
        // Index 13 warns that items are still left inside before leaving. Index 14 is a short
        // refusal aimed at people.
        plLang[13] = "Jesteś pewnien? W środku są jeszcze przedmioty do zebrania.";
        plLang[14] = "Ludziom wstęp wzbroniony!";
        // Indices 15 and 16 are reward prompts ending in a colon. Any list that follows them is
        // not part of the string.
        plLang[15] = "Wybierz nagrodę:";
        plLang[16] = "Dostaniesz nagrodę gdy mi przyniesiesz:";
        // Indices 17 and 18 are the home and continue button captions.
        plLang[17] = "DO DOMU";
        plLang[18] = "KONTYNUUJ";
        // The drawn-out letters are part of the stored string and appear exactly as written.
        plLang[19] = "ZŁÓŻŻŻŻ OFIAAAARĘ DLAAAAA KOOOOZYYY:";
        // Index 20 tells the player to click the helping hand.
        plLang[20] = "Klinknij pomocną dłoń.";
        // Indices 21 to 48 are longer help texts about game mechanics: enemies and stones,
        // diamonds, crystals, keys, runes, market, inventory, riding timers, food, water, potions,
        // camera, map, and the energy, hunger, thirst and experience bars. The escaped quotes \"
        // put literal quote marks around the stone's name.
        plLang[21] = "Wygraj z przeciwnikiem i zniszcz tajemniczy kamienny \"Horsin\", a otrzymasz worki ze zdobyczami.";
        plLang[22] = "Zbieraj diamenty i wymieniaj je w sklepie.";
        plLang[23] = "Dzięki kryształom przeniesiesz się do innej lokacji.";
        plLang[24] = "Musisz mieć klucz aby otworzyć skrzynię.";
        plLang[25] = "Tylko dzięki runom dokonasz przemiany w inne zwierzę. Szukaj miejsc przemian.";
        plLang[26] = "Na targu możesz kupować za monety i sprzedawać swoje przedmioty z ekwipunku.";
        plLang[27] = "Twój ekwipunek.";
        plLang[28] = "Sprzedaj i wymień niektóre przedmioty.";
        plLang[29] = "Użyj niektórych przedmiotów.";
        plLang[30] = "Usuń przedmiot z ekwipunku.";
        plLang[31] = "Jeździec za ciężki? Każ mu zejść.";
        plLang[32] = "Odliczanie czasu jazdy lub odliczanie czasu do następnej przejażdżki.";
        // The \n escapes are real line breaks, so a UI Text shows this tip on several lines.
        plLang[33] = "Smakuje ci tylko jeden rodzaj kwiatów.\nSzukaj białych kwiatów, podejdź, gdy będą żółte możesz je zjeść. \nWody jest pod dostatkiem. Każdą wodę możesz pić.";
        plLang[34] = "Atakuj przeciwników i tajemnicze skały \"Horsin\".";
        plLang[35] = "Rear pomaga otwierać skrzynie i zrzucać owoce z drzew. Nie jedz zielonych jabłek.";
        plLang[36] = "Gdyby kózka nie skakała to by ślimak wystaw rogi.";
        plLang[37] = "Szukaj jabłek w skrzyniach, workach ze zdobyczą i na targu. Szybka regeneracja głodu.";
        plLang[38] = "Warto mieć zawsze wodę przy sobie. Znajdziesz ją tam gdzie zielone jabłka. Szybka regeneracja pragnienia.";
        plLang[39] = "Ktoś by powiedział, że jesteś tylko koniem. Niezwykłym koniem. Masz moc przemiany w inne zwierzęta. To może jednak nie jesteś koniem? Najważniejsze jest to, że bardzo chciałbyś być kozą.";
        plLang[40] = "Nie bój się człekokształtnych. U nich możesz dużo zyskać. Wykonuj questy. Aktywuj runy w miejscach przemian. Uważaj na mumie.";
        plLang[41] = "Mikstury - szybka regeneracja życia. Znajdź je lub kup. Użyj je w ekwipunku.";
        plLang[42] = "Zmieniaj kamerę aby widzieć siebie z innej perspektywy.\nWidok z góry pomaga w walce z mniejszymi przeciwnikami.";
        plLang[43] = "Kup magiczny GPS u maga. Podążaj za strzałką.";
        plLang[44] = "Spójrz na mapę.";
        // Index 45 describes how energy at zero behaves in and out of a fight; indices 46 to 48
        // describe the hunger, thirst and experience bars in turn.
        plLang[45] = "Energia. Gdy spadnie do zera podczas walki wracasz do domu. Gdy spadnie do zera a nie walczysz nie możesz biegać. Uzupełnij głód i pragnienie aby energia rosła lub użyj mikstury.";
        plLang[46] = "Głód. Nie pozwól abyś mocno zgłodniał bo energia zacznie spadać.";
        plLang[47] = "Pragnienie. Gdy duże pragnienie energia spada.";
        plLang[48] = "Doświadczenie. Zbieraj doświadczenie. Zdobywaj kolejne poziomy. Bądź bardziej wytrzymały (więcej energii).";
        // Index 49 is a second quit prompt, worded differently from index 0. Callers choose
        // between them by index.
        plLang[49] = "Czy chcesz wyjść z gry i wrócić do szarej rzeczywistości?";
        // The <i> and <color=lime> tags are Unity rich-text markup. A Text component renders them
        // only when Rich Text is enabled; otherwise the tags appear literally. Every language
        // keeps the same tag structure at this index, so an edited translation must keep the tags
        // balanced.
        plLang[50] = "Fajnie jest być koniem? Wesprzyj nas i obejrzyj reklamę :) Dodatkowo otrzymasz <i>  <color=lime>skrzydła anioła </color></i> do końca tego dnia";
        // Indices 51 and 52 are two-line joystick-mode labels; the \n breaks each label in every
        // language.
        plLang[51] = "Statyczny\n dżojstik";
        plLang[52] = "Dynamiczny\n dżojstik";
		
		// English block, selected by code 0 and used by default. Its indices carry the same
		// meanings as the Polish block above.
		engLang[0] = "Do you want to quit the game?";
		engLang[1] = "Do you want to go to 'Winter Hill'?";
		engLang[2] = "Do you want to back to the town?";
		engLang[3] = "Do you want to go to 'Valley of the Orient'?";
		engLang[4] = "Defense ";
		engLang[5] = "Attack ";
		engLang[6] = "Speed ";
		engLang[7] = "Only for Horse.";
        engLang[8] = "REMOVE";
		engLang[9] = "TRADE";
        engLang[10] = "USE";
        engLang[11] = "No free space in the inventory.";
        engLang[12] = "I would like to ride later. Wait until the red timer counts down.";
        engLang[13] = "Sure? Inside there are still items to take.";
        engLang[14] = "People not allowed!";
        engLang[15] = "Choose revard:";
        engLang[16] = "You will get a reward when you bring me:";
        engLang[17] = "TO HOME";
        engLang[18] = "CONTINUE";
        engLang[19] = "MAAAKEEE A SAAACRIIFICEEE FORRRR A GOATTTT:";
        engLang[20] = "Click on a helping hand.";
        engLang[21] = "Win against the enemy and destroy the mysterious stone \"Horsin \", and you will receive the bags with the prey.";
        engLang[22] = "Collect diamonds and replace them in the shop.";
        engLang[23] = "With crystals you will move to another location.";
        engLang[24] = "You must have the key to open the chest.";
        engLang[25] = "Only thanks to runic stones will you transform into another animal. Search for places of change.";
        engLang[26] = "At the market you can buy for coins and sell your items from the inventory.";
        engLang[27] = "Your gear.";
        engLang[28] = "Sell \u200B\u200Band exchange some items.";
        engLang[29] = "Use some items.";
        engLang[30] = "Remove item from inventory.";
        engLang[31] = "Rider too heavy? Let him go down.";
        engLang[32] = "Countdown of driving time or countdown to next rides.";
        engLang[33] = "You only taste one kind of flowers.\nSearch for white flowers, approach when they are yellow you can eat them.\nWater is abundant. You can drink any water.";
        engLang[34] = "Attack the enemies and mysterious rocks \"Horsin \".";
        engLang[35] = "Rear helps open crates and drop fruit from trees. Do not eat green apples.";
        engLang[36] = "Just jump.";
        engLang[37] = "Search for apples in boxes, bait bags and at the market. Quick recovery of hunger.";
        engLang[38] = "It is always good to have water with you. You will find her where the green apples. Quick recovery of desire.";
        engLang[39] = "Someone would say you're just a horse. An unusual horse You have the power to transform into other animals. Maybe you are not a horse? The bottom line is that you would love to be a goat.";
        engLang[40] = "Do not be afraid of the bipedal. You can get a lot of them. Perform quests. Activate runes in places of transition. Watch out for the mummy.";
        engLang[41] = "Potion - quick regeneration of life. Find them or buy them. Use them in the inventory.";
        engLang[42] = "Change the camera to see yourself from a different perspective. \nWith advance help in battling against smaller opponents.";
        engLang[43] = "Buy magical GPS at the magician. Follow the arrow.";
        engLang[44] = "Look at the map.";
        engLang[45] = "Energy. When it falls to zero during the fight you will return home. When it falls to zero and you do not fight you can not run. Complete hunger and thirst for energy to grow or use potions.";
        engLang[46] = "Hunger. Do not let your hunger get heavy because the energy starts to fall.";
        engLang[47] = "Desire. When the thirst of energy falls.";
        engLang[48] = "Experience. Collect experience. Earn more levels. Be more resilient (more energy).";
        engLang[49] = "Do you want to get out of the game and get back to reality?";
        // Same rich-text tags as the other lists at index 50. The text between </color> and </i>
        // is what renders in lime and italics.
        engLang[50] = "Is it cool to be a horse? Please donate us and watch the ad :) Additionally you will receive <i>  <color=lime> angel wings </color></i> until the end of the day.";
        engLang[51] = "Static\n joystick";
        // The last English entry is index 52, so the Awake loop bound of 53 exactly covers it.
        engLang[52] = "Dynamic\n joystick";
		
		// Russian block in Cyrillic, selected by code 3. The font used to draw chooseLang must
		// contain these glyphs, or they render as missing characters.
		rosLang[0] = "Вы хотите, чтобы поляки минусы игры?";
		rosLang[1] = "Вы хотите пойти в зимние горы?";
		rosLang[2] = "Вы хотите, чтобы вернуться в город?";
		rosLang[3] = "Вы хотите пойти в долину Востока?";
		rosLang[4] = "оборона ";
		rosLang[5] = "атака ";
		rosLang[6] = "скорость ";
		rosLang[7] = "Только для лошади.";
		// Unlike plLang and engLang, the button labels at indices 8 to 10 are stored in lower case
		// here, and the text is shown as stored.
		rosLang[8] = "отбрасывать";
		rosLang[9] = "обмен";
		rosLang[10] = "использование";
		rosLang[11] = "Там нет места в инвентаре.";
		rosLang[12] = "Я хотел бы поехать позже. Подождите, пока красные часы не отсчитывает время.";
		rosLang[13] = "Вы уверены? В середине есть пункты для сбора.";
		rosLang[14] = "Люди допускаются!";
		rosLang[15] = "Выберите свою награду:";
		rosLang[16] = "Вы получите награду, если я принесу:";
		rosLang[17] = "дома";
		rosLang[18] = "продолжать";
		rosLang[19] = "Сделать жертву козлов:";
		rosLang[20] = "Нажмите руку помощи.";
		rosLang[21] = "Поражение противника и уничтожить таинственный камень \"Horsin\" и получить мешки имущества.";
		rosLang[22] = "Собирать алмазы и заменить их в магазине.";
		rosLang[23] = "С кристаллами переместить в другое место.";
		rosLang[24] = "Вы должны иметь ключ, чтобы открыть сундук.";
		rosLang[25] = "Только через рунические камни вы вносите изменения в других животных. Поиск мест изменить.";
		rosLang[26] = "На рынке вы можете купить монеты и продавать свои предметы оборудования.";
		rosLang[27] = "Ваше оборудование.";
		rosLang[28] = "Продажа и заменить некоторые элементы.";
		rosLang[29] = "Использование некоторых пунктов.";
		rosLang[30] = "Удалить элемент из инвентаря.";
		rosLang[31] = "Райдер слишком тяжелый? Скажи ему, чтобы спуститься вниз.";
		rosLang[32] = "Таймер обратного отсчета или вождения в следующую поездку.";
		rosLang[33] = "Вкусы только один тип цветка.\nПоиск белых цветов, ходить, желтым, когда они могут съесть их.\nВода в изобилии.\nЛюбая вода, которую можно пить.";
		rosLang[34] = "Атака врагов и таинственные камни \"Horsin\".";
		rosLang[35] = "Заднее помогает открыть ящики и падение плоды с деревьев. Не ешьте зеленые яблоки.";
		rosLang[36] = "Просто прыгать.";
		rosLang[37] = "Поиск яблоки в ящики, мешки добычи и рынка. Быстрое восстановление голода.";
		rosLang[38] = "Всегда есть вода с вами. Вы можете найти его там, где зеленые яблоки. Быстрое восстановление желаний.";
		rosLang[39] = "Кто-то сказал бы, что ты просто лошадь. Необычные лошади. У вас есть власть, чтобы изменить в других животных. Возможно, однако, вы не лошадь? Суть заключается в том, что вы хотите быть козой.";
		rosLang[40] = "Не бойтесь двуногих. С ними вы можете получить много. Выполните задания. Активация рун в переходный период. Следите за мумиями.";
		rosLang[41] = "Зелья - быстрая регенерация жизни. Найти или купить их. Используйте их в инвентаре.";
		rosLang[42] = "Изменить камеру, чтобы увидеть себя с другой точки зрения.\nВид сверху помогает в борьбе с меньшими противниками.";
		rosLang[43] = "Купить волшебный фокусник с GPS. Следуйте по стрелке.";
		rosLang[44] = "Посмотрите на карту.";
		rosLang[45] = "Энергетика. Когда напряжение падает до нуля во время боя вы получаете домой. Когда напряжение падает до нуля и не боретесь, вы не можете запустить. Полный голод и жажда энергии расти или использовать зелье.";
		rosLang[46] = "Голод. Не позволяйте вас голодным, потому что большая энергия начнет падать.";
		rosLang[47] = "Желание. Когда большие капли энергии жажды.";
		rosLang[48] = "Опыт. Собирают опыт. Сбор уровней. Сделать более прочную (больше энергии).";
		rosLang[49] = "Вы хотите, чтобы выйти из игры и вернуться к реальности ли?";
		// Index 50 with the same rich-text tags; the lime italic span holds the Russian reward
		// text.
		rosLang[50] = "Это интересно быть лошадь? Поддержите нас и смотреть рекламу :) Кроме того, вы получите <i>  <color=lime> крылья ангела </color></i> конец дня.";
		rosLang[51] = "статический\n джойстик";
		rosLang[52] = "динамический\n джойстик";
		
		// Turkish block, selected by code 4. It contains dotted and dotless i characters, which
		// the UI font must support.
		turLang[0] = "Oyunun Polonyalılar Eksiler istiyor musunuz?";
		turLang[1] = "Eğer kış dağlarına gitmek ister misin?";
		turLang[2] = "Eğer şehre geri almak istiyor musunuz?";
		turLang[3] = "Eğer Orient Vadisi'ne gitmek ister misin?";
		turLang[4] = "savunma ";
		turLang[5] = "saldırı "; 
		turLang[6] = "hız ";
		turLang[7] = "Sadece at için.";
        // The Turkish button labels at indices 8 to 10 are also stored in lower case.
        turLang[8] = "ıskarta";
		turLang[9] = "takas";
        turLang[10] = "kullanım";
        turLang[11] = "Envanterinizdeki boşluk yoktur.";
        turLang[12] = "Daha sonra binmek istiyorum. kırmızı saat aşağı zaman sayıları kadar bekleyin.";
        turLang[13] = "Emin misin? Ortada toplamak öğeler vardır.";
        turLang[14] = "İnsanlar izin!";
        turLang[15] = "ödülünü seçin:";
        turLang[16] = "Ben getirmek eğer bir ödül alacak:";
        turLang[17] = "ev";
        turLang[18] = "sürdürmek";
        turLang[19] = "keçilere bir teklif yapın:";
        turLang[20] = "yardım eli basın.";
        turLang[21] = "düşmanı yenin ve gizemli taş \"Horsin\" yok etmek ve eşyalarını çanta olsun.";
        turLang[22] = "Elmas toplamak ve mağazadaki değiştirin.";
        turLang[23] = "kristalleri ile başka bir yere taşımak";
        turLang[24] = "Sen göğsünü açmak için bir anahtara sahip olmalıdır.";
        turLang[25] = "Sadece rün taşları aracılığıyla diğer hayvanda değişiklikleri yapın. Arama yerler değişir.";
        turLang[26] = "Pazardan Eğer paraları alıp ekipmanın kendi öğeleri satabilirsiniz.";
        turLang[27] = "Sizin ekipmanı.";
        turLang[28] = "Satış ve bazı öğeleri değiştirin.";
        turLang[29] = "Bazı öğelerin kullanın.";
        turLang[30] = "envanterinden öğesini kaldırın.";
        turLang[31] = "Sürücü çok ağır? inmesi söyle.";
        turLang[32] = "Geri sayım sayacı veya bir sonraki yolculuğu sürüş.";
        // Index 33 with embedded \n line breaks, like the other languages at this index.
        turLang[33] = "çiçeğin tek tip Tatlar.\nonları yiyebilir zaman, sarı, beyaz çiçekler ara yürüyün.\nSu bolluğu içindedir.\niçebilirsiniz Herhangi su.";
        turLang[34] = "Saldırı düşman ve gizemli kaya \"Horsin\".";
        turLang[35] = "Arka sandıkları açıp ağaçlardan meyve düşmesi için yardımcı olur. yeşil elma yeme.";
        turLang[36] = "Sadece atla.";
        turLang[37] = "Arama kutularına elma, yırtıcı ve piyasanın çantalar. açlık Hızlı rejenerasyon.";
        turLang[38] = "Her zaman yanınızda su var. Sen yeşil elma nerede bulabilirsiniz. Hızlı rejenerasyon arzuluyor.";
        turLang[39] = "Birisi sadece bir at olduğunu söyleyebilirim. Olağandışı atı. Sen diğer hayvanların içine değiştirme gücüne sahiptir. Belki Ancak, bir at değil mi? Alt satırda bir keçi olmak istiyorum olmasıdır";
        turLang[40] = "korkmayın iki ayaklılar olmayın. Bu kollar sayesinde bir çok kazanabilir. görevler gerçekleştirin. geçiş rün etkinleştirme. mumyalar dikkat edin.";
        turLang[41] = "İksir - Yaşamın hızlı yenilenmesi. Bulun veya satın alın. stokunuzdaki bunları kullanın.";
        turLang[42] = "farklı bir bakış açısıyla kendilerini görmek için kamerayı değiştirin.\nDaha küçük rakiplere karşı mücadelede yardımcı üstten görünümüdür.";
        turLang[43] = "GPS ile sihirli sihirbaz satın alın. ok izleyin.";
        turLang[44] = "Haritaya bak.";
        turLang[45] = "Enerji. Gerilim kavga sırasında sıfıra düştüğünde eve. Voltaj düştüğü zaman sıfır ve koşamam kavga etmiyoruz. enerji için komple açlık ve susuzluk büyümek veya iksir kullanmak.";
        turLang[46] = "Açlık. kadar enerji düşmeye başlayacaktır çünkü Aç izin vermeyin.";
        turLang[47] = "Arzu. Ne zaman büyük bir enerji susuzluk düşer.";
        turLang[48] = "Deneyim. deneyim toplayın. düzeylerini toplayın. daha dayanıklı (daha fazla enerji) yapın.";
        turLang[49] = "Eğer oyunu bırakın ve gerçeğe geri gelmek istiyor musunuz?";
        // Index 50 with the rich-text tags. Indices 51 and 52 follow as the two-line joystick
        // labels.
        turLang[50] = "Bu bir at olmak eğlenceli mi? Bizi destekleyin ve ek olarak reklam :) izle, 24 saat boyunca  <i>  <color=lime> melek kanatları </color></i> günün sonu.";
        turLang[51] = "Statik\n joystick";
        turLang[52] = "Dinamik\n joystick";
		
		// French block, selected by code 5. Accented characters are written directly in the string
		// literals, so the source file's encoding must keep them intact.
		frLang[0] = "Voulez-vous des Polonais Inconvénients du jeu?";
		frLang[1] = "Voulez-vous aller à la montagne d'hiver?";
		frLang[2] = "Voulez-vous revenir à la ville?";
		frLang[3] = "Voulez-vous aller à la vallée de l'Orient?";
		// The stat labels at indices 4 to 6 keep the trailing space here as well.
		frLang[4] = "Défense "; 
		frLang[5] = "Attaque ";
		frLang[6] = "Vitesse ";
		frLang[7] = "Seulement pour le cheval.";
		frLang[8] = "Jeter";
		frLang[9] = "échange";
		frLang[10] = "Utilisation";
        frLang[11] = "Il n'y a pas d'espace dans votre inventaire.";
        frLang[12] = "Je voudrais monter plus tard. Attendez jusqu'à ce que l'horloge rouge compte à rebours le temps.";
        frLang[13] = "Tu es sûr? Au milieu il y a des éléments à collecter.";
        frLang[14] = "Personnes autorisées!";
        frLang[15] = "Choisissez votre récompense:";
        frLang[16] = "Vous obtiendrez une récompense si j'apporter:";
        frLang[17] = "Maison";
        frLang[18] = "Continuer";
        frLang[19] = "Faire une offrande aux chèvres:";
        frLang[20] = "Appuyez sur un coup de main.";
        frLang[21] = "Vaincre l'ennemi et détruire une pierre mystérieuse \"Horsin\" et obtenir des sacs de biens.";
        frLang[22] = "Recueillir les diamants et les remplacer dans le magasin.";
        frLang[23] = "Avec les cristaux se déplacer vers un autre emplacement.";
        frLang[24] = "Vous devez avoir une clé pour ouvrir le coffre.";
        frLang[25] = "Seulement par des pierres runiques vous apportez des modifications dans l'autre animal. Rechercher des lieux changent.";
        frLang[26] = "Sur le marché, vous pouvez acheter les pièces de monnaie et de vendre leurs équipements.";
        frLang[27] = "Votre équipement.";
        frLang[28] = "Vendre et remplacer certains éléments.";
        frLang[29] = "L'utilisation de certains articles.";
        frLang[30] = "Supprimer l'élément de l'inventaire.";
        frLang[31] = "Rider trop lourd? Dites-lui de venir.";
        frLang[32] = "Minuteur ou d'entraînement à la prochaine course.";
        frLang[33] = "Goûts d'un seul type de fleur.\nRechercher fleurs blanches, marcher, jaune quand ils peuvent les manger.\nL'eau est en abondance.\nToute l'eau que vous pouvez boire.";
        frLang[34] = "Ennemis d'attaque et mystérieux \"Horsin\" rock.";
        frLang[35] = "Arrière aide à ouvrir les caisses et déposez les fruits des arbres. Ne pas manger des pommes vertes.";
        frLang[36] = "Il suffit de sauter.";
        frLang[37] = "Pommes de recherche dans des boîtes, des sacs de proie et le marché. la régénération rapide de la faim.";
        frLang[38] = "Avoir de l'eau toujours avec vous. Vous pouvez le trouver où les pommes vertes. désire une régénération rapide.";
        frLang[39] = "Quelqu'un dirait que vous êtes juste un cheval. cheval hors du commun. Vous avez le pouvoir de changer dans d'autres animaux. Peut-être, cependant, vous n'êtes pas un cheval? L'essentiel est que vous voulez être une chèvre";
        frLang[40] = "Ne soyez pas peur bipèdes. Avec eux, vous pouvez gagner beaucoup. Effectuez des quêtes. Activer runes en transition. Méfiez-vous des momies.";
        frLang[41] = "Potions - régénération rapide de la vie. Trouvez ou les acheter. Utilisez-les dans votre inventaire.";
        frLang[42] = "Changer la caméra de se voir dans une perspective différente.\nVue de dessus d'aider dans la lutte contre les petits adversaires.";
        frLang[43] = "Acheter magicien magique avec GPS. Suivez la flèche.";
        frLang[44] = "Regardez la carte.";
        frLang[45] = "Énergie. Lorsque la tension tombe à zéro pendant le combat que vous rentrez chez vous. Lorsque la tension tombe à zéro et ne se battent pas, vous ne pouvez pas exécuter. la faim et la soif complète de l'énergie à se développer ou utiliser des potions.";
        frLang[46] = "La faim. Ne pas vous laisser faim parce que beaucoup d'énergie va commencer à tomber.";
        frLang[47] = "Désir. Lorsque de grosses gouttes soif d'énergie.";
        frLang[48] = "Expérience. expérience Collect. Recueillir les niveaux. Rendre plus durable (plus d'énergie).";
        frLang[49] = "Voulez-vous quitter le jeu et revenir à la réalité?";
        // Index 50 with the rich-text tags, kept the same as the other languages.
        frLang[50] = "Il est amusant d'être un cheval? Soutenez-nous et regarder la publicité :) En outre, vous recevrez les <i>  <color=lime> ailes d'ange </color></i> la fin de la journée.";
        // Here the line break falls after "Joystick", so the word order of the two-line label
        // differs from plLang and engLang.
        frLang[51] = "Joystick\n statique";
        frLang[52] = "Joystick\n dynamique";
		
		// Portuguese block, selected by code 6. Its indices line up one-to-one with every other
		// block.
		portLang[0] = "Você quer Poles Cons do jogo?";
		portLang[1] = "Você vai para as montanhas do inverno?";
		portLang[2] = "Você quer ir de volta para a cidade?";
		portLang[3] = "Você quer ir para o Valley of the Orient?";
		portLang[4] = "Defesa ";
		portLang[5] = "Ataque "; 
		portLang[6] = "Velocidade ";
		portLang[7] = "Apenas para o cavalo.";
		portLang[8] = "Descartar";
		portLang[9] = "Troca";
		portLang[10] = "Uso";
        portLang[11] = "Não há espaço em seu inventário.";
        portLang[12] = "Eu gostaria de andar mais tarde. Espere até que o relógio vermelho faz a contagem regressiva do tempo.";
        portLang[13] = "You sure? No meio existem itens para coletar.";
        portLang[14] = "Pessoas permitido!";
        portLang[15] = "Escolher a sua recompensa:";
        portLang[16] = "Você vai receber uma recompensa, se eu trouxer:";
        portLang[17] = "Casa";
        portLang[18] = "Continuar";
        portLang[19] = "Fazer uma oferta para as cabras:";
        portLang[20] = "Pressione uma mão amiga.";
        // Index 21 names the stone without the escaped quote marks that some other lists use at
        // this index, so it renders without quotes.
        portLang[21] = "Derrotar o inimigo e destruir uma pedra misteriosa Horsin e obter sacos de posses.";
        portLang[22] = "Coletar diamantes e substituí-los na loja.";
        portLang[23] = "Com os cristais de mover-se para outro local.";
        portLang[24] = "Você deve ter uma chave para abrir o peito.";
        portLang[25] = "Somente através de runas você faz alterações em outro animal. Pesquisar lugares mudar.";
        portLang[26] = "No mercado você pode comprar as moedas e vender seus equipamentos.";
        portLang[27] = "Seu equipamento.";
        portLang[28] = "Vender e substituir alguns itens.";
        portLang[29] = "Uso de alguns itens.";
        portLang[30] = "Remover item do inventário.";
        portLang[31] = "Rider muito pesado? Diga-lhe que descesse.";
        portLang[32] = "Temporizador de contagem regressiva ou dirigindo para o próximo passeio.";
        portLang[33] = "Gostos de apenas um tipo de flor.\nPesquisar flores brancas, andar, amarelo quando eles podem comê-los.\nA água é em abundância.\nQualquer água que você pode beber.";
        portLang[34] = "Atacar inimigos e \"Horsin\" rocha misteriosa.";
        portLang[35] = "Traseira ajuda a abrir as caixas e soltar o fruto das árvores. Não comer maçãs verdes.";
        portLang[36] = "Basta saltar.";
        portLang[37] = "Pesquisa maçãs em caixas, sacos de rapina e do mercado. regeneração rápida da fome.";
        portLang[38] = "Sempre tem água com você. Você pode encontrá-lo onde as maçãs verdes. regeneração rápida desejos.";
        portLang[39] = "Alguém diria que você é apenas um cavalo. cavalo incomum. Você tem o poder de se transformar em outros animais. Talvez, no entanto, você não é um cavalo? A linha inferior é que você quer ser uma cabra";
        portLang[40] = "Não tenha medo bípedes. Com eles você pode ganhar um lote. Executar missões. Activa runas em transição. Cuidado com as múmias.";
        portLang[41] = "Poções - rápida regeneração de vida. Localizar ou comprá-los. Usá-los em seu inventário.";
        portLang[42] = "Mudar a câmera para ver-se a partir de uma perspectiva diferente.\nVista superior de ajudar na luta contra adversários menores.";
        portLang[43] = "Comprar mágica mágico com GPS. Siga a seta.";
        portLang[44] = "Olhar para o mapa.";
        portLang[45] = "Energia. Quando a voltagem cai para zero durante a luta você chegar em casa. Quando a voltagem cai para zero e não lutar você não pode correr. fome completa e sede de energia para crescer ou usar poções.";
        portLang[46] = "Fome. Não deixá-lo com fome porque muita energia vai começar a cair.";
        portLang[47] = "Desejo. Quando grandes quedas sede energia.";
        portLang[48] = "Experiência. Colete experiência. Recolher os níveis. Faça mais durável (mais energia).";
        portLang[49] = "Você quer sair do jogo e voltar à realidade?";
        // Index 50 with the rich-text tags, kept the same as the other languages.
        portLang[50] = "É divertido ser um cavalo? Ajude-nos e assistir a publicidade :) Além disso, você receberá os <i>  <color=lime> asas de anjo </color></i> o fim do dia.";
        portLang[51] = "Joystick\n estática";
        portLang[52] = "Joystick\n dinâmica";
		
		// German block, selected by code 7. The stat labels at indices 4 to 6 follow the same
		// trailing-space rule.
		gerLang[0] = "Wollen Sie Polen Nachteile des Spiels?";
		gerLang[1] = "Wollen Sie den Winter-Berge gehen?";
		gerLang[2] = "Wollen Sie zurück in die Stadt zu bekommen?";
		gerLang[3] = "Wollen Sie in das Tal des Orient gehen?";
		gerLang[4] = "Verteidigung "; 
		gerLang[5] = "Angriff ";
		gerLang[6] = "Geschwindigkeit ";
		gerLang[7] = "Nur für das Pferd.";
        gerLang[8] = "Verwerfen";
		gerLang[9] = "Austausch";
        gerLang[10] = "Verwendung";
        gerLang[11] = "Es gibt keinen Platz in Ihrem Inventar.";
        gerLang[12] = "Ich möchte später reiten. Warten Sie, bis die rote Uhr, um die Zeit herunterzählt.";
        gerLang[13] = "Bist du sicher? In der Mitte gibt es Gegenstände zu sammeln.";
        gerLang[14] = "Menschen erlaubt!";
        gerLang[15] = "Wählen Sie Ihre Belohnung:";
        gerLang[16] = "Sie erhalten eine Belohnung erhalten, wenn ich bringen:";
        gerLang[17] = "Zuhause";
        gerLang[18] = "fortsetzen";
        gerLang[19] = "Machen Sie ein Angebot an die Ziegen:";
        gerLang[20] = "Drücken Sie eine helfende Hand.";
        gerLang[21] = "Besiege den Feind und zerstören einen geheimnisvollen Stein Horsin und bekommen Taschen von Hab und Gut.";
        gerLang[22] = "Diamanten sammeln und ersetzen Sie sie in den Laden.";
        gerLang[23] = "Mit der Kristallen an einem anderen Ort bewegen.";
        gerLang[24] = "Sie müssen einen Schlüssel die Truhe zu öffnen.";
        gerLang[25] = "Nur durch Runensteine \u200B\u200Bmachen Sie Änderungen im anderen Tiere. Suchen Sie die Plätze wechseln.";
        gerLang[26] = "Auf dem Markt kann man die Münzen kaufen und ihre Ausrüstungsteile verkaufen.";
        gerLang[27] = "Ihre Ausrüstung";
        gerLang[28] = "Verkaufen und einige Elemente ersetzen.";
        gerLang[29] = "Die Verwendung einiger Elemente.";
        gerLang[30] = "Entfernen Artikel aus dem Inventar.";
        gerLang[31] = "Reiter zu schwer? Sagen Sie ihm zu kommen.";
        gerLang[32] = "Countdown-Timer oder das Fahren auf die nächste Fahrt.";
        gerLang[33] = "Geschmäcke nur eine Art von Blume.\nSuchen weißen Blüten, gehen, gelb, wenn sie sie essen können.\nWasser ist in Hülle und Fülle.\nJedes Wasser kann man trinken.";
        gerLang[34] = "Feinde angreifen und geheimnisvolle Felsen \"Horsin\".";
        gerLang[35] = "Hinten hilft, die Kisten zu öffnen und die Früchte von den Bäumen fallen. Nicht essen grüne Äpfel.";
        gerLang[36] = "Springen einfach.";
        gerLang[37] = "Such Äpfel in Kisten, Säcke von Beute und dem Markt. Eine schnelle Regeneration des Hungers.";
        gerLang[38] = "Haben Sie immer Wasser mit Ihnen. Sie können finden es grüne Äpfel, wo. Schnelle Regeneration begehrt.";
        gerLang[39] = "Jemand würde sagen, dass du bist nur ein Pferd. Ungewöhnliches Pferd. Sie haben die Macht in andere Tiere zu ändern. Vielleicht aber sind Sie nicht ein Pferd? Unterm Strich ist, dass man eine Ziege sein will";
        gerLang[40] = "Haben Sie keine Angst Zweibeiner sein. Mit ihnen kann man viel gewinnen. Führen von Aufgaben. Aktivieren runes im Übergang. Achten Sie auf die Mumien aus.";
        gerLang[41] = "Tränken - schnelle Regeneration des Lebens. Finden oder sie kaufen. Verwenden Sie sie in Ihrem Inventar.";
        gerLang[42] = "Ändern Sie die Kamera selbst aus einer anderen Perspektive zu sehen.\nDraufsicht gegen kleinere Gegner im Kampf zu helfen.";
        gerLang[43] = "Kaufen magical mit GPS. Folgen Sie den Pfeil.";
        gerLang[44] = "Schauen Sie sich die Karte.";
        gerLang[45] = "Energy. Wenn die Spannung auf Null während des Kampfes fällt erhalten Sie nach Hause. Wenn die Spannung auf Null fällt und nicht kämpfen können Sie nicht ausführen. Kompletter Hunger und Durst nach Energie zu wachsen oder Tränke zu verwenden.";
        gerLang[46] = "Hunger. Lassen Sie sich nicht hungrig, weil viel Energie zu fallen beginnt.";
        gerLang[47] = "Verlangen. Wenn große Tropfen Energie Durst.";
        gerLang[48] = "Erfahrung. Sammeln Sie Erfahrung. Sammeln Sie die Ebenen. Machen Sie mehr haltbar (mehr Energie).";
        gerLang[49] = "Wollen Sie das Spiel verlassen und in die Realität zurück?";
        // Index 50 with the rich-text tags; the following two entries close the German block at
        // index 52.
        gerLang[50] = "Es macht Spaß, ein Pferd zu sein? Unterstützen Sie uns und beobachten Sie die Werbung :) Darüber hinaus erhalten Sie die <i>  <color=lime> Engelsflügel </color></i> das Ende des Tages.";
        gerLang[51] = "Statischer\n Joystick";
        gerLang[52] = "Dynamischer\n Joystick";
		
		// Spanish block, selected by code 8. The inverted question marks are ordinary characters
		// of the literal and need glyphs in the UI font.
		spLang[0] = "¿Quieres Polacos contras del juego?";
		spLang[1] = "¿Quieres ir a las montañas de invierno?";
		spLang[2] = "¿Quieres volver a la ciudad?";
		spLang[3] = "¿Quieres ir al Valle de Oriente?";
		spLang[4] = "Defensa ";
		spLang[5] = "Ataque "; 
		spLang[6] = "Velocidad ";
		spLang[7] = "Sólo para el caballo.";
		spLang[8] = "Descartar";
		spLang[9] = "Intercambio";
		spLang[10] = "Uso"; 
        spLang[11] = "No hay espacio en su inventario.";
        spLang[12] = "Me gustaría ir más adelante. Espere hasta que el reloj rojo cuenta atrás del tiempo.";
        spLang[13] = "¿Seguro? En el medio hay objetos que recoger.";
        spLang[14] = "Permitió la gente!";
        spLang[15] = "Elija su recompensa:";
        spLang[16] = "Obtendrá una recompensa si traigo:";
        spLang[17] = "Casa";
        spLang[18] = "Continuar";
        spLang[19] = "Hacer una ofrenda a las cabras:";
        spLang[20] = "Presione una mano.";
        spLang[21] = "Derrotar al enemigo y destruir una piedra misteriosa \"Horsin\" y obtener bolsas de posesiones.";
        spLang[22] = "Recoger los diamantes y reemplazarlos en la tienda.";
        spLang[23] = "Con los cristales de moverse a otra ubicación";
        spLang[24] = "Debe tener una llave para abrir el cofre.";
        spLang[25] = "Sólo a través de piedras de la runa se realizan cambios en los demás animales. lugares de búsqueda cambian.";
        spLang[26] = "En el mercado se pueden comprar las monedas y vender sus artículos de equipo.";
        spLang[27] = "Su equipo.";
        spLang[28] = "Vender y reemplazar algunos artículos.";
        spLang[29] = "El uso de algunos artículos.";
        spLang[30] = "Quitar elemento de inventario.";
        spLang[31] = "Piloto demasiado pesada? Dile que venga abajo.";
        spLang[32] = "Temporizador de cuenta atrás o conducir a la siguiente paseo.";
        spLang[33] = "Gustos de un solo tipo de flor.\nBuscar flores blancas, a pie, de color amarillo cuando pueden comerlos.\nEl agua es en abundancia.\nCualquier cantidad de agua que se puede beber.";
        spLang[34] = "Atacar a los enemigos y misteriosa \"Horsin\" roca.";
        spLang[35] = "Trasera ayuda a abrir las cajas y deje caer el fruto de los árboles. No coma manzanas verdes.";
        spLang[36] = "Acaba de saltar.";
        spLang[37] = "Buscar manzanas en cajas, bolsas de presa y el mercado. rápida regeneración de hambre.";
        spLang[38] = "Siempre tienen agua con usted. Lo puede encontrar en donde las manzanas verdes. regeneración rápida desea.";
        spLang[39] = "Alguien podría decir que no eres más que un caballo. caballo inusual. Usted tiene el poder de transformarse en otros animales. Tal vez, sin embargo, usted no es un caballo? La conclusión es que usted quiere ser una cabra";
        spLang[40] = "No tenga miedo bípedos. Con ellos se puede ganar mucho. Realizar búsquedas. Activar runas en transición. Cuidado con las momias.";
        spLang[41] = "Pociones - rápida regeneración de la vida. Encontrar o comprarlos. Utilizarlos en su inventario.";
        spLang[42] = "Cambie la cámara a verse a sí mismos desde una perspectiva diferente.\nVista superior de ayudar en la lucha contra oponentes más pequeños.";
        spLang[43] = "Comprar magia mago con GPS. Siga la flecha.";
        spLang[44] = "Mirar el mapa.";
        spLang[45] = "Energía. Cuando el voltaje cae a cero durante la pelea llegue a casa. Cuando el voltaje cae a cero y no pueden combatir no se puede ejecutar. el hambre completa y sed de energía para crecer o usar pociones.";
        spLang[46] = "El hambre. No deje que hambre porque la cantidad de energía comenzará a caer.";
        spLang[47] = "El deseo. Cuando las gotas grandes sed de energía.";
        spLang[48] = "Experiencia. Recoge la experiencia. Recoge los niveles. Haga más durable (más energía).";
        spLang[49] = "¿Quieres dejar el juego y volver a la realidad?";
        // Index 50 with the rich-text tags, kept the same as the other languages.
        spLang[50] = "Es divertido ser un caballo? apoyarnos y ver la publicidad :) Además, recibirá los <i>  <color=lime> alas de ángel </color></i> al final del día.";
        spLang[51] = "Joystick\n estática";
        spLang[52] = "Joystick\n dinámico";
		
		// Italian block, selected by code 9, the highest code the switch handles. It is written
		// last, so any exception here means itLang has fewer than 53 slots.
		itLang[0] = "Vuoi Pali contro del gioco?";
		itLang[1] = "Vuoi andare in montagna d'inverno?";
		itLang[2] = "Vuoi tornare in città?";
		itLang[3] = "Vuoi andare alla Valle d'Oriente?";
		itLang[4] = "Difesa ";
		itLang[5] = "Attacco "; 
		itLang[6] = "Velocità ";
		itLang[7] = "Solo per il cavallo.";
		itLang[8] = "Scartare";
		itLang[9] = "Scambio";
		itLang[10] = "Uso"; 
        itLang[11] = "Non c'è spazio nel vostro inventario.";
        itLang[12] = "Vorrei guidare un secondo momento. Attendere che l'orologio rosso il conto alla rovescia del tempo.";
        itLang[13] = "Sei sicuro? In mezzo ci sono oggetti da raccogliere.";
        itLang[14] = "Persone ammessi!";
        itLang[15] = "Scegli il tuo premio:";
        itLang[16] = "Si otterrà una ricompensa se porto:";
        itLang[17] = "Casa";
        itLang[18] = "Continuare";
        itLang[19] = "Fare un'offerta per le capre:";
        itLang[20] = "Premere una mano.";
        itLang[21] = "Sconfiggere il nemico e distruggere una misteriosa pietra Horsin e ottenere borse di beni.";
        itLang[22] = "Raccogli i diamanti e sostituirli nel negozio.";
        itLang[23] = "Con i cristalli spostarsi in un'altra posizione.";
        itLang[24] = "È necessario disporre di una chiave per aprire il torace.";
        itLang[25] = "Solo attraverso pietre runiche si apportano modifiche nella altro animale. Cerca luoghi cambiano.";
        itLang[26] = "Al mercato è possibile acquistare le monete e vendere i loro elementi di equipaggiamento.";
        itLang[27] = "La vostra attrezzatura.";
        itLang[28] = "Vendi e sostituire alcuni elementi.";
        itLang[29] = "L'utilizzo di alcuni elementi.";
        itLang[30] = "Eliminare un elemento dall'inventario.";
        itLang[31] = "Rider troppo pesante? Digli di venire giù.";
        itLang[32] = "Countdown Timer o di guida per il prossimo giro.";
        itLang[33] = "Sapori di un solo tipo di fiore.\nCerca fiori bianchi, a piedi, giallo quando li può mangiare.\nL'acqua è in abbondanza.\nL'acqua si può bere.";
        itLang[34] = "Attaccare i nemici e misteriosa \"Horsin\" roccia.";
        itLang[35] = "Posteriore aiuta ad aprire le casse e cadere la frutta dagli alberi. Non mangiare mele verdi.";
        itLang[36] = "Basta saltare.";
        itLang[37] = "Cerca mele in scatole, sacchetti di preda e del mercato. rigenerazione veloce di fame.";
        itLang[38] = "Avere sempre acqua con voi. Lo si può trovare dove mele verdi. rigenerazione rapida desidera.";
        itLang[39] = "Qualcuno direbbe che sei solo un cavallo. cavallo insolito. Avete il potere di trasformarsi in altri animali. Forse, però, non si è un cavallo? La linea di fondo è che si vuole essere una capra.";
        itLang[40] = "Non essere bipedi paura. Con loro si può guadagnare un sacco. Eseguire missioni. Attivare rune in transizione. Attenzione per le mummie.";
        itLang[41] = "Pozioni - rapida rigenerazione della vita. Trova o acquistarli. Usali nel vostro inventario.";
        itLang[42] = "Cambiare la telecamera per vedere se stessi da una prospettiva diversa.\nVista dall'alto di aiutare nella lotta contro avversari più piccoli.";
        itLang[43] = "Acquista magia mago con il GPS. Seguite la freccia.";
        itLang[44] = "Guarda la mappa.";
        itLang[45] = "Energia. Quando la tensione scende a zero durante la lotta di arrivare a casa. Quando scende la tensione a zero e non si combatte non è possibile eseguire. la fame completa e sete di energia per crescere o utilizzare pozioni.";
        itLang[46] = "La fame. Non lasciate che hai fame, perché molta energia inizierà a cadere.";
        itLang[47] = "Desiderio. Quando scende la sete grande energia.";
        itLang[48] = "Esperienza. Raccogliere esperienza. Raccogliere i livelli. Rendere più resistente (più energia).";
        itLang[49] = "Vuoi lasciare il gioco e tornare alla realtà?";
        // Index 50 with the rich-text tags, kept the same as the other languages.
        itLang[50] = "E 'divertente essere un cavallo? Sostienici e guardare il pubblicità :) Inoltre, si riceverà il <i>  <color=lime> angelo ali </color></i> alla fine della giornata.";
        itLang[51] = "Joystick\n statica";
        // Final write of languagesText. Every list now has real text at indices 0 to 52, and any
        // new message index has to be added to all nine blocks and to the Awake loop bound
        // together.
        itLang[52] = "Joystick\n dinamica";
    }
}
