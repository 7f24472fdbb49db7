/*
 * Sets the PlayerPrefs key AdsDisabled to 1 when the local date lies within the inspector-set
 * start and end dates, both bounds included.
 */
using UnityEngine;

[System.Serializable]
public class Promo : MonoBehaviour {
	public int _day_start;
	public int _month_start;
	public int _year_start;
	
	public int _day_end;
	public int _month_end;
	public int _year_end;

	public virtual void Start () {	
		var day = System.DateTime.Now.Day;
		var month = System.DateTime.Now.Month;
		var year = System.DateTime.Now.Year;
		var hour = System.DateTime.UtcNow.Hour;
		
		// Year*10000+month*100+day keeps numeric order equal to calendar order, since month and
		// day stay under 100.
		long today = (long)year * 10000 + month * 100 + day;
		long start = (long)_year_start * 10000 + _month_start * 100 + _day_start;
		long end = (long)_year_end * 10000 + _month_end * 100 + _day_end;
		
		if (today >= start && today <= end) {
			PlayerPrefs.SetInt("AdsDisabled", 1);
			PlayerPrefs.Save();
		}
	}
}
