/*
 * Runs a paint shop for the garage cars. Start hides the two lock children of each bought paint
 * button, then tints each car's BodyMesh material with the color index saved under the car's name.
 * SetPaint buys a color if it is not yet bought, applies it to the car chosen in GarageMaster and
 * saves the index. SendPaint passes that car's name to GameManager.
 */
using UnityEngine;
using Assets.Source.GarageSystem;
using Assets.Source.DataControl.Profile;
using Assets.Source.DataControl.VehiclesData;
using Assets.Source.DataControl.CarsData.Components;

public class CustomPaintPanel : MonoBehaviour
{
    public GameObject[] customCars = new GameObject[0];
    public Color[] customColors = new Color[0];
    public int[] paintPrice = new int[0];
    public Transform[] paintButton = new Transform[0];
    CarDataSlot _carDataSlot;
    byte _carIndex;

    void Start()
    {
        // Starts at 1 because SetPaint never charges for or records index 0, so that button has no
        // stored purchase to check.
        for(int i = 1; i < paintButton.Length; ++i)
        {
            if(PlayerPrefs.GetInt(paintButton[i].name) == 6676)
            {
                paintButton[i].GetChild(0).gameObject.SetActive(false);
                paintButton[i].GetChild(1).gameObject.SetActive(false);
            }
        }
        for(int i = 0; i < customCars.Length; ++i)
        {
            // A car with no saved paint reads 0 and gets customColors[0].
            int _paintIndex = PlayerPrefs.GetInt(customCars[i].name);
            customCars[i].transform.GetChild(1).transform.FindChild("BodyMesh").gameObject.GetComponent<Renderer>().sharedMaterial.color = customColors[_paintIndex];
        }
    }
    public void SetPaint(int index)
    {
        // Cash must be strictly greater than the price: with 500 cash and a price of 500, nothing
        // is bought or applied.
        if (ProfileDataContainer.instance.getUserCash() > paintPrice[index])
        {
            if (index > 0 && PlayerPrefs.GetInt(paintButton[index].name) == 0)
            {
                PlayerPrefs.SetInt(paintButton[index].name, 6676);
                paintButton[index].GetChild(0).gameObject.SetActive(false);
                paintButton[index].GetChild(1).gameObject.SetActive(false);
                ProfileDataContainer.instance.subtractCash(paintPrice[index]);
            }
                _carIndex = GarageMaster.instance.carSelectionIndex;
                _carDataSlot = CarsResourcesContainer.instance.carsDataSlots[_carIndex];
                Debug.Log(customCars[_carIndex].transform.GetChild(1).name);
                // sharedMaterial is the material asset itself, so the color change reaches every
                // renderer that uses that material.
                customCars[_carIndex].transform.GetChild(1).transform.FindChild("BodyMesh").gameObject.GetComponent<Renderer>().sharedMaterial.color = customColors[index];
                PlayerPrefs.SetInt(customCars[_carIndex].name, index);
                Debug.Log("Index\t" + PlayerPrefs.GetInt(customCars[_carIndex].name));
        }
    }

    public void SendPaint()
    {
          GameManager.Instance.selectedCarName = customCars[GarageMaster.instance.carSelectionIndex].name;
    }
}
