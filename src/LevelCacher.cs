/*
 * Keeps loaded LevelSegment prefabs in a static dictionary keyed by the given path, so every
 * instance shares one cache. Cache loads a path at once. CacheAsync queues paths and loads them
 * one at a time with Resources.LoadAsync, and each finished load starts the next. GetSegment
 * returns null for any path not yet cached.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelCacher : MonoBehaviour
{
	/// <summary>
	/// Static, so entries outlive this component and survive scene changes.
	/// </summary>
	private static Dictionary<string,LevelSegment> _loadedPrefabSegments=new Dictionary<string, LevelSegment>();
	
	/// <summary>
	/// True while a coroutine load runs; it stops LoadNextSegmentToCacheAsync from starting a
	/// second load at the same time.
	/// </summary>
	private bool _isLoadingToCache;
	private List<string> _queue=new List<string>();
	
	/// <summary>
	/// Serialized so that paths loaded asynchronously can be seen in the inspector.
	/// </summary>
	[SerializeField] private List<string> _cachedInThisSession=new List<string>();

	public LevelSegment GetSegment(string levelPath)
	{
		Debug.Log("LevelCacher.GetSegment();");
		Debug.Log("levelPath : "+levelPath);

		if(_loadedPrefabSegments.ContainsKey(levelPath))
		{
			return _loadedPrefabSegments[levelPath];
		}
		
		return null;
	}

	public void CacheAsync(string levelPath)
	{
		Debug.Log("LevelCacher.Cache();");
		Debug.Log("levelPath : "+levelPath);

		
		if(_loadedPrefabSegments.ContainsKey(levelPath))
		{
			Debug.Log(levelPath+" is already cached");
			return;
		}
		
		if(_queue.Contains(levelPath))
		{
			Debug.Log(levelPath+" is already in queue");
			return;
		}

		_queue.Add(levelPath);

		LoadNextSegmentToCacheAsync();
	}

	public void Cache(string levelPath)
	{
		Debug.Log("LevelCacher.Cache();");
		Debug.Log("levelPath : "+levelPath);

		if(_loadedPrefabSegments.ContainsKey(levelPath))
		{
			return;
		}
		

		LevelSegment segment=Resources.Load<LevelSegment>(ConvertPath(levelPath));
		Debug.Log("segment : "+segment);

		_loadedPrefabSegments[levelPath]=segment;
	}

	/// <summary>
	/// Turns a project path into a Resources path. For example, "Assets/Resources/Levels/A.prefab"
	/// becomes "Levels/A". If "Resources/" is absent, the whole path is kept minus ".prefab".
	/// </summary>
	private string ConvertPath(string levelPath)
	{
		string[] parts=levelPath.Split(new string[]{"Resources/"},System.StringSplitOptions.None);
		levelPath=parts[parts.Length-1];
		levelPath=levelPath.Replace(".prefab",string.Empty);
		
		return levelPath;
	}

	private void LoadNextSegmentToCacheAsync()
	{
		Debug.Log("LevelCacher.LoadNextSegmentToCacheAsync();");

		if(_isLoadingToCache)
		{
			Debug.Log("Cancel because already caching");
			return;
		}

		if(_queue.Count<=0)
		{
			Debug.Log("All is cached");
			return;
		}

		string levelPath=_queue[0];
		// The path leaves the queue before loading, so CacheAsync can queue it again until the
		// load finishes.
		_queue.RemoveAt(0);

		StartCoroutine(LoadSegmentToCacheCoroutine(levelPath));

	}


	
	private System.Collections.IEnumerator LoadSegmentToCacheCoroutine(string levelPath)
	{
		Debug.Log("LevelCacher.LoadSegmentToCacheCoroutine();");
		Debug.Log(levelPath);

		ResourceRequest request=Resources.LoadAsync<LevelSegment>(ConvertPath(levelPath));
		_isLoadingToCache=true;
		
		while(!request.isDone)
		{
			yield return null;
		}
		
		// A missing asset is still stored as null, so later calls treat the path as cached and do
		// not retry it.
		if(request.asset==null)
		{
			Debug.LogError("Asset was not found");
		}
		
		LevelSegment segment=request.asset as LevelSegment;
		_loadedPrefabSegments[levelPath]=segment;
		
		_cachedInThisSession.Add(levelPath);

		Debug.Log("Done caching ; "+(segment!=null?segment.name:"null")+" ("+levelPath+")");
		_isLoadingToCache=false;

		LoadNextSegmentToCacheAsync();

	}

}
