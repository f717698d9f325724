/*
 * Sizes a bar to show one upgradable stat of a car, chosen by type, and moves the marker object
 * ind. Start caches the ParamsController on the SelectedCar object and a tenth of the bar's
 * starting x scale, then computes the bar. Set repeats the same computation later and does nothing
 * until Start has found pc. For each stat, the bar width is a base part from the delta value plus
 * one step per upgrade level, read from the same PlayerPrefs keys Shop writes. So after an
 * upgrade, Set must be called for the bar to change.
 */
using UnityEngine;

public class Indicators : MonoBehaviour 
{
	public IndType type;
	public GameObject ind;
	public int carIndex;
	ParamsController pc;
	/// <summary>
	/// One tenth of the bar's original x scale, captured once in Start so that later resizes do not
	/// compound.
	/// </summary>
	float maxSize;
	float size;
	int level;
	float pos;
	float step;

	public void Set()
	{
		// Reset so that the sum below starts fresh on each call.
		size = 0;
		if (pc != null) {
						if (type == IndType.engine) {
								// A tenth of the range between the stat's delta and max values.
								step = (pc.carParams.max_motor [carIndex] - pc.carParams.delta_motor [carIndex]) / 10.0f;
								// Keys are the stat name plus carIndex, the same ones Shop stores
								// upgrade levels under; gas reads "fuel" and susp reads "weight".
								level = PlayerPrefs.GetInt ("engine" + carIndex);
								// Runs level + 2 times: i = 0 adds the base part and each other
								// pass adds one step, so level 0 already shows one step.
								for (int i = 0; i <= level + 1; i ++) {
										if (i == 0) {
												size += maxSize * (pc.carParams.delta_motor [carIndex] * 10);
										} else {
												size += maxSize * (step * 10);
										}
								}
								// The marker x moves left as max falls below 1: max 0.8 gives
								// -5.6.
								pos = -28.0f * (1 - pc.carParams.max_motor [carIndex]);
						} else if (type == IndType.gas) {
								step = (pc.carParams.max_gas [carIndex] - pc.carParams.delta_gas [carIndex]) / 10.0f;
								level = PlayerPrefs.GetInt ("fuel" + carIndex);
								for (int i = 0; i <= level + 1; i ++) {
										if (i == 0) {
												size += maxSize * (pc.carParams.delta_gas [carIndex] * 10);
										} else {
												size += maxSize * (step * 10);
										}
								}
								pos = -28.0f * (1 - pc.carParams.max_gas [carIndex]);
						} else if (type == IndType.rotation) {
								step = (pc.carParams.max_rotate [carIndex] - pc.carParams.delta_rotate [carIndex]) / 10.0f;
								level = PlayerPrefs.GetInt ("rotation" + carIndex);
								for (int i = 0; i <= level + 1; i ++) {
										if (i == 0) {
												size += maxSize * (pc.carParams.delta_rotate [carIndex] * 10);
										} else {
												size += maxSize * (step * 10);
										}
								}
								pos = -28.0f * (1 - pc.carParams.max_rotate [carIndex]);
						} else if (type == IndType.susp) {
								step = (pc.carParams.max_suspension [carIndex] - pc.carParams.delta_suspension [carIndex]) / 10.0f;
								level = PlayerPrefs.GetInt ("weight" + carIndex);
								for (int i = 0; i <= level + 1; i ++) {
										if (i == 0) {
												size = maxSize * (pc.carParams.delta_suspension [carIndex] * 10);
										} else {
												size += maxSize * (step * 10);
										}
								}
								pos = -28.0f * (1 - pc.carParams.max_suspension [carIndex]);
						} else if (type == IndType.wheels) {
								step = (pc.carParams.max_tieres [carIndex] - pc.carParams.delta_tieres [carIndex]) / 10.0f;
								level = PlayerPrefs.GetInt ("tieres" + carIndex);
								for (int i = 0; i <= level + 1; i ++) {
										if (i == 0) {
												size += maxSize * (pc.carParams.delta_tieres [carIndex] * 10);
										} else {
												size += maxSize * (step * 10);
										}
								}
								pos = -28.0f * (1 - pc.carParams.max_tieres [carIndex]);
						}
						// The two-value Vector3 sets the z scale to 0.
						gameObject.transform.localScale = new Vector3 (size, gameObject.transform.localScale.y);
						ind.transform.localPosition = new Vector3 (pos, ind.transform.localPosition.y, 0.00006587507f);
				}
	}

	void Start () 
	{
		// If no object is named SelectedCar, Find returns null and this line throws.
		pc = GameObject.Find ("SelectedCar").GetComponent<ParamsController> ();
		// Example: a starting x scale of 200 gives maxSize 20. With delta 0.3, max 0.8 and level
		// 3, step is 0.05 and size is 20 × 3 plus 4 × 20 × 0.5, which is 100.
		maxSize = gameObject.transform.localScale.x / 10.0f;
		if (type == IndType.engine) {
			step = (pc.carParams.max_motor [carIndex] - pc.carParams.delta_motor [carIndex]) / 10.0f;
			level = PlayerPrefs.GetInt ("engine" + carIndex);
			for (int i = 0; i <= level + 1; i ++) {
				if (i == 0) {
					size += maxSize * (pc.carParams.delta_motor [carIndex] * 10);
				} else {
					size += maxSize * (step * 10);
				}
			}
			pos = -28.0f * (1 - pc.carParams.max_motor [carIndex]);
		} else if (type == IndType.gas) {
			step = (pc.carParams.max_gas [carIndex] - pc.carParams.delta_gas [carIndex]) / 10.0f;
			level = PlayerPrefs.GetInt ("fuel" + carIndex);
			for (int i = 0; i <= level + 1; i ++) {
				if (i == 0) {
					size += maxSize * (pc.carParams.delta_gas [carIndex] * 10);
				} else {
					size += maxSize * (step * 10);
				}
			}
			pos = -28.0f * (1 - pc.carParams.max_gas [carIndex]);
		} else if (type == IndType.rotation) {
			step = (pc.carParams.max_rotate [carIndex] - pc.carParams.delta_rotate [carIndex]) / 10.0f;
			level = PlayerPrefs.GetInt ("rotation" + carIndex);
			for (int i = 0; i <= level + 1; i ++) {
				if (i == 0) {
					size += maxSize * (pc.carParams.delta_rotate [carIndex] * 10);
				} else {
					size += maxSize * (step * 10);
				}
			}
			pos = -28.0f * (1 - pc.carParams.max_rotate [carIndex]);
		} else if (type == IndType.susp) {
			step = (pc.carParams.max_suspension [carIndex] - pc.carParams.delta_suspension [carIndex]) / 10.0f;
			level = PlayerPrefs.GetInt ("weight" + carIndex);
			for (int i = 0; i <= level + 1; i ++) {
				if (i == 0) {
					size = maxSize * (pc.carParams.delta_suspension [carIndex] * 10);
				} else {
					size += maxSize * (step * 10);
				}
			}
			pos = -28.0f * (1 - pc.carParams.max_suspension [carIndex]);
		} else if (type == IndType.wheels) {
			step = (pc.carParams.max_tieres [carIndex] - pc.carParams.delta_tieres [carIndex]) / 10.0f;
			level = PlayerPrefs.GetInt ("tieres" + carIndex);
			for (int i = 0; i <= level + 1; i ++) {
				if (i == 0) {
					size += maxSize * (pc.carParams.delta_tieres [carIndex] * 10);
				} else {
					size += maxSize * (step * 10);
				}
			}
			pos = -28.0f * (1 - pc.carParams.max_tieres [carIndex]);
		}
		gameObject.transform.localScale = new Vector3 (size, gameObject.transform.localScale.y);
		ind.transform.localPosition = new Vector3 (pos, ind.transform.localPosition.y, 0.00006587507f);
	}
	void Update () 
	{
	
	}
}
