using UnityEngine;

/// <summary>
/// Hides the KimCuong and diamond objects while an info panel is shown. It shows them again when
/// the panel is closed by click or Escape.
/// </summary>
public class closeInfo : MonoBehaviour {
    GameObject kimcuong;
    GameObject diamond;
	// Use this for initialization
	void Start () {
        // Find only sees active objects, so both are cached before deactivating. Later lookups by
        // name would return null.
        kimcuong = GameObject.Find("KimCuong");
        diamond = GameObject.Find("diamond");
        diamond.SetActive(false);
        kimcuong.SetActive(false);
	}
    void OnMouseDown()
    {
        kimcuong.SetActive(true);
        diamond.SetActive(true);
        Destroy(transform.parent.gameObject);
    }
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            kimcuong.SetActive(true);
            diamond.SetActive(true);
            Destroy(transform.parent.gameObject);
        }
    }
	
}
