/*
 * Declares loading a game and setting and reading its signs list.
 */
namespace Gebaerdenschule.Games {
    interface GameInterface {

        void loadGame();

        void setGebaerden(System.Collections.ArrayList gebaerden);

        System.Collections.ArrayList getGebaerden();
    }
}
