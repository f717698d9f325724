/*
 * Builds the object trees of the two scenes directly in code, creating each object through Make
 * and attaching components and fields as the scripts read them. Garage puts SelectedCar and its
 * parameters first, then the coin label and sound, the store, the three level tiles and the two
 * vehicle buttons. Each vehicle button builds its own upgrades panel through Upgrades. Panels that
 * start hidden are made inactive, and the tile and button scripts get show and hide references so
 * that they can swap panels. Drive builds the car with two wheel joints and the road. No script
 * runs until the caller steps a frame.
 */
using UnityEngine;

/// <summary>
/// Builds the scenes that the scripts expect, with the objects the jobs need, wired as the
/// editor would wire them. Art is a blank placeholder: textures carry only a name.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The two textures are shared by all tiles and buttons; only their names tell the on and off
	/// states apart when they are shown or tested.
	/// </summary>
	static readonly Texture on = new Texture { name = "on" };
	static readonly Texture off = new Texture { name = "off" };

	static GameObject Make(string name, GameObject parent, bool active = true)
	{
		GameObject g = new GameObject(name);
		// The parent test goes through Object's bool operator, so a null or destroyed parent
		// leaves the object at the root.
		g.transform.parent = parent ? parent.transform : null;
		// Inactive objects are skipped by Find, FindObjectsOfType and the frame loop, so they get
		// no Start until they and all their parents are active.
		g.SetActive(active);
		return g;
	}
	static UILabel Label(string name, GameObject parent, string text = "")
	{
		UILabel label = Make(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Levels panel, then vehicles, then an upgrades panel for each car with the start button;
	/// the coin label and sound, and a store panel with open and close buttons.
	/// </summary>
	public static void Garage()
	{
		GameObject selected = Make("SelectedCar", null);
		selected.AddComponent<SelectedCar>();
		// Each array has one entry per car, indexed by carIndex, and all five parts share the same
		// arrays.
		float[] delta = { 0.5f, 0.5f };
		float[] max = { 1f, 0.75f };
		selected.AddComponent<ParamsController>().carParams = new Parameters {
			delta_motor = delta, delta_gas = delta, delta_rotate = delta, delta_suspension = delta, delta_tieres = delta,
			max_motor = max, max_gas = max, max_rotate = max, max_suspension = max, max_tieres = max
		};
		Make("GoogleAnalytics", null).AddComponent<GoogleAnalytics>();
		GameObject sound = Make("MoneySound", null);
		sound.AddComponent<AudioSource>();
		sound.AddComponent<MoneySound>().clip = new AudioClip { name = "coin" };
		Label("Money", null).gameObject.AddComponent<MoneyLabel>();

		// The store starts hidden. OpenStore sets show to true, while CloseStore keeps the default
		// value of show, and both point at the same panel.
		GameObject store = Make("Store", null, false);
		ShowHide open = Make("OpenStore", null).AddComponent<ShowHide>();
		open.show = true;
		open.obj = store;
		Make("CloseStore", store).AddComponent<ShowHide>().obj = store;
		Make("BuyCoins", store).AddComponent<Purchase>().sku = "coins_1000";

		GameObject levels = Make("Levels", null);
		// Vehicles starts inactive; a level tile's hide and show fields swap Levels for Vehicles.
		GameObject vehicles = Make("Vehicles", null, false);
		for (int n = 1; n <= 3; n++) {
			GameObject tile = Make("Level" + n, levels);
			tile.AddComponent<AudioSource>();
			DistanceLabes d = tile.AddComponent<DistanceLabes>();
			d.levelNumber = n;
			// Prices rise with the level number: levels 1, 2 and 3 cost 100, 200 and 300, and a
			// locked level 3 shows "300".
			d.cost = 100 * n;
			d.sprite = tile.AddComponent<UITexture>();
			d.sprite.mainTexture = on;
			d.on = on;
			d.off = off;
			d.label = Label("Level" + n + "Best", tile);
			d.levelLable = Label("Level" + n + "Label", tile);
			d.nextPoint = Label("Level" + n + "Reach", tile);
			d.levelName = Label("Level" + n + "Name", tile);
			// The lock and coin objects start inactive, and the tile's script decides whether they
			// show.
			d.lockText = Make("Level" + n + "Lock", tile, false);
			d.coin = Make("Level" + n + "Coin", tile, false);
			d.buy = Make("Level" + n + "Buy", tile);
			// The buy button points back to its tile, so a tap on it reaches the same
			// DistanceLabes.
			d.buy.AddComponent<BuiIT>().dist = d;
			d.show = vehicles;
			d.hide = levels;
		}
		for (int i = 0; i < 2; i++) {
			GameObject button = Make("Car" + (i + 1), vehicles);
			button.AddComponent<AudioSource>();
			VehicleBtn v = button.AddComponent<VehicleBtn>();
			v.carIndex = i;
			// Car1 costs 0 and Car2 costs 500.
			v.cost = 500 * i;
			v.sprite = button.AddComponent<UITexture>();
			v.sprite.mainTexture = on;
			v.on = on;
			v.off = off;
			v.label = Label("Car" + (i + 1) + "Name", button, "Vehicle " + (i + 1));
			v.costLabel = Label("Car" + (i + 1) + "Cost", button);
			// The cost label starts disabled.
			v.costLabel.enabled = false;
			v.lockObjects = new[] { Make("Car" + (i + 1) + "Lock", button, false) };
			// Each car's upgrades panel is built here and starts inactive; the button shows that
			// panel and hides Vehicles.
			v.show = Upgrades(i);
			v.hide = vehicles;
		}
	}

	/// <summary>The five part upgrade buttons of a car, its stat bars and the start button.</summary>
	static GameObject Upgrades(int carIndex)
	{
		string[] parts = { "Engine", "Suspension", "Rotation", "Fuel", "Tires" };
		// This array pairs with parts by index, not in the declaration order of IndType, so the
		// two arrays must stay in step.
		IndType[] bars = { IndType.engine, IndType.susp, IndType.rotation, IndType.gas, IndType.wheels };
		GameObject panel = Make("Upgrades" + (carIndex + 1), null, false);
		for (int p = 0; p < parts.Length; p++) {
			GameObject button = Make(parts[p], panel);
			button.AddComponent<AudioSource>();
			Shop shop = button.AddComponent<Shop>();
			// The index is cast to the part, so the fifth button, Tires, gets the value 4.
			shop.detail = (Shop.Detail)p;
			// There are ten prices, one per upgrade level, so levels run from 1/10 to Max; a part
			// saved at level 4 is offered at 300.
			shop.cost = new[] { 100, 150, 200, 250, 300, 350, 400, 450, 500, 550 };
			shop.levelLabel = Label(parts[p] + "Level", button);
			shop.costLabel = Label(parts[p] + "Cost", button);
			shop.coin = Make(parts[p] + "Coin", button);
			GameObject bar = Make(parts[p] + "Bar", panel);
			// A width of 100 is set before any frame runs; by the time Car1's panel is first shown
			// the tests find it at 55.
			bar.transform.localScale = new Vector3(100, 10, 1);
			Indicators indicator = bar.AddComponent<Indicators>();
			indicator.type = bars[p];
			indicator.carIndex = carIndex;
			indicator.ind = Make(parts[p] + "Marker", bar);
		}
		Make("Start", panel).AddComponent<StartLevel>();
		return panel;
	}

	/// <summary>The car on two motorised wheels, and the road with a scrolling texture.</summary>
	public static void Drive()
	{
		GameObject car = Make("Car", null);
		car.AddComponent<Rigidbody2D>();
		Vehicle2D vehicle = car.AddComponent<Vehicle2D>();
		// The wheel motor speed is the axis value times 1000, so an axis value of 0.5 gives 500.
		vehicle.maxSpeed = 1000;
		// The tilt torque is the tilt times 50, so a tilt of -0.5 adds -25 to the spin.
		vehicle.tiltTorque = 50;
		vehicle.wheels = new[] {
			Make("FrontWheel", car).AddComponent<WheelJoint2D>(),
			Make("RearWheel", car).AddComponent<WheelJoint2D>()
		};
		car.AddComponent<V2DInputController>();
		GameObject road = Make("Road", null);
		// The mesh has four UV entries, all zero.
		road.AddComponent<MeshFilter>().mesh = new Mesh { uv = new Vector2[4] };
		road.AddComponent<Renderer>().material = new Material();
		road.AddComponent<UV>();
	}
}
