using UnityEngine;

/// <summary>
/// Game-play scene, on an object active when the scene loads: the goals of the saved level, which
/// DinoCollider counts against, and the pre-level task panel.
/// </summary>
public class CityTaskScript : MonoBehaviour {

	public static CityTaskScript myScript;

	public int CurrentLevel;

	// Goals of this level: how many of each kind to smash, and the damage to reach.
	public int Count_Hydrant, Count_ElectrcBox, Count_Tree, Count_Boats, Count_HouseTrailer, Count_Vehicles, Count_StreetLight,
		Count_People, Count_Dumpster, Count_Electricpole, Count_Busstation, Count_schoolStuff, Count_fan, Count_OilTankers,
		Count_Stag, Count_Zebra, Count_Sheep, Count_Prasaaurolophs, Count_Apatosaurus, Count_Bear, Count_Cow;
	public int Count_damage;

	/// <summary>
	/// Sum of the kind goals (damage apart); DinoCollider counts TargetCountDone up to it.
	/// </summary>
	public int TargetCount;
	public int TargetCountDone;

	// The pre-level task panel.
	public GameObject TaskPanel;

	// Goal rows; child 0 of each holds its Text label. Only this level's rows are shown. A scene
	// may leave a row out.
	public GameObject TickObj_Electricpole, TickObj_StreetLight, TickObj_Boat, TickObj_Tree, TickObj_HouseTrailer, TickObj_Dumpster,
		TickObj_ElectrcBox, TickObj_Vehicles, TickObj_schoolStuff, TickObj_Busstation, TickObj_OilTankers, TickObj_fan, TickObj_People,
		TickObj_Stag, TickObj_Zebra, TickObj_Sheep, TickObj_Prasaaurolophs, TickObj_Apatosaurus, TickObj_Bear, TickObj_Cow, TickObj_damage;

	void Awake () {
		myScript = this;
		CurrentLevel = PlayerPrefs.GetInt(MyGameprefs.Current1Level);

		// The goals match the missions the menu lists for each level; a level past the table
		// plays the last one.
		if(CurrentLevel <= 1){
			Count_Tree = 2; Count_Vehicles = 1; Count_damage = 40;
		}else if(CurrentLevel == 2){
			Count_People = 2; Count_StreetLight = 2; Count_Hydrant = 1; Count_damage = 120;
		}else{
			Count_Cow = 1; Count_Dumpster = 1; Count_ElectrcBox = 1; Count_damage = 190;
		}

		TargetCount = Count_Hydrant + Count_ElectrcBox + Count_Tree + Count_Boats + Count_HouseTrailer + Count_Vehicles + Count_StreetLight
			+ Count_People + Count_Dumpster + Count_Electricpole + Count_Busstation + Count_schoolStuff + Count_fan + Count_OilTankers
			+ Count_Stag + Count_Zebra + Count_Sheep + Count_Prasaaurolophs + Count_Apatosaurus + Count_Bear + Count_Cow;
		TargetCountDone = 0;
	}

	/// <summary>
	/// Puts the task panel up with the rows of this level's goals.
	/// </summary>
	public void TaskIn () {
		TaskPanel.SetActive(true);
		ShowRow(TickObj_Electricpole, Count_Electricpole);
		ShowRow(TickObj_StreetLight, Count_StreetLight);
		ShowRow(TickObj_Boat, Count_Boats);
		ShowRow(TickObj_Tree, Count_Tree);
		ShowRow(TickObj_HouseTrailer, Count_HouseTrailer);
		ShowRow(TickObj_Dumpster, Count_Dumpster);
		ShowRow(TickObj_ElectrcBox, Count_ElectrcBox);
		ShowRow(TickObj_Vehicles, Count_Vehicles);
		ShowRow(TickObj_schoolStuff, Count_schoolStuff);
		ShowRow(TickObj_Busstation, Count_Busstation);
		ShowRow(TickObj_OilTankers, Count_OilTankers);
		ShowRow(TickObj_fan, Count_fan);
		ShowRow(TickObj_People, Count_People);
		ShowRow(TickObj_Stag, Count_Stag);
		ShowRow(TickObj_Zebra, Count_Zebra);
		ShowRow(TickObj_Sheep, Count_Sheep);
		ShowRow(TickObj_Prasaaurolophs, Count_Prasaaurolophs);
		ShowRow(TickObj_Apatosaurus, Count_Apatosaurus);
		ShowRow(TickObj_Bear, Count_Bear);
		ShowRow(TickObj_Cow, Count_Cow);
		ShowRow(TickObj_damage, Count_damage);
	}

	/// <summary>
	/// Takes the task panel down when play starts; the rows stay in view for DinoCollider to tick.
	/// </summary>
	public void TaskOut () {
		TaskPanel.SetActive(false);
	}

	void ShowRow (GameObject row, int goal) {
		if(row != null){
			row.SetActive(goal > 0);
		}
	}
}
