using UnityEngine;


    // 指定間隔で対象のオブジェクトを切り替える
    public class GameObjectManager : MonoBehaviour
    {
        public GameObject myObject;
        public float time;
        // Start is called before the first frame update
        void Start()
        {
        
        }

        // Update is called once per frame
        void Update()
        {
            time += Time.deltaTime;
            // 一定時間後に

            if (3.0f < time)
            {
                myObject.SetActive(false);
            }

            if (6.0f < time)
            {
                myObject.SetActive(true);
                if (9.0f < time)
                {
                    time = 0.0f;
                }
            }
        }
    }
