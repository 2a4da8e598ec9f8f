/*
 * Displays one server row: its name, a coloured state badge and a marker for the last-used server,
 * and returns a coloured state string for the login header.
 */
using UnityEngine;
using UnityEngine.UI;

    public class ServerInfo : MonoBehaviour
    {
        private Text serverName;
        private Image state;
        private GameObject last;
        private bool load = false;

        /// <summary>
        /// Looks up the child components once; later calls return early on the load flag.
        /// </summary>
        private void init()
        {
            if (load)
            {
                return;
            }
            load = true;
            serverName = transform.Find("name").GetComponent<Text>();
            state = transform.Find("state").GetComponent<Image>();
            last = transform.Find("last").gameObject;
        }

        public string Show(string name, int state, bool last)
        {
            init();
            var stateString = "维";
            serverName.text = name;
            // States 0 to 3 each set the badge colour, the badge text and the returned string. Any
            // other value keeps the default string and leaves the badge as a reused row last had
            // it.
            switch (state)
            {
                case 0:
                    this.state.color = Color.green;
                    this.state.transform.Find<Text>("Text").text = "畅";     
                    stateString=("正常").ColorText("green");
                    break;
                case 1:
                    this.state.color = Color.red;
                    this.state.transform.Find<Text>("Text").text = "火";    
                    stateString= "爆满".ColorText("red");
                    break;
                case 2:
                    this.state.color = Color.gray;
                    this.state.transform.Find<Text>("Text").text = "维"; 
                    stateString= "维护"	.ColorText("gray");
                    break;
                case 3:
                    this.state.color = Color.yellow;  
                    this.state.transform.Find<Text>("Text").text = "满";  
                    stateString= "拥挤"	.ColorText("yellow");
                    break;
            }
            
            // The marker is set both ways because rows may be reused for other servers.
            if (last)
            {
                this.last.SetActive(true);
            }
            else
            {
                this.last.SetActive(false);
            }

            return stateString;
        }
    }
