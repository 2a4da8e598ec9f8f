/*
 * Recycles prefab instances keyed by their resource path. Get reuses a queued instance or
 * instantiates a new one named after the path. Put hides a node and queues it under its current
 * name, so only nodes whose name still equals their path return to the right queue. The parent and
 * other state are not reset in either direction.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 按资源路径缓存的节点池
/// </summary>
public static class NodePool
{
    private static readonly Dictionary<string, Queue<Transform>> pool = new Dictionary<string, Queue<Transform>>();

    /// <summary>
    /// 取出一个 path 预制体的实例（池中没有时新建），节点名为 path
    /// </summary>
    public static Transform Get(string path)
    {
        Transform node;
        if (pool.TryGetValue(path, out var queue) && queue.Count > 0)
        {
            node = queue.Dequeue();
        }
        else
        {
            node = Object.Instantiate(ResourcesLoader.LoadPrefab(path));
            // The name is the key Put uses. Renaming the node sends it to a different queue.
            node.name = path;
        }
        node.gameObject.SetActive(true);
        return node;
    }

    /// <summary>
    /// 隐藏并放回池中
    /// </summary>
    public static void Put(Transform node)
    {
        node.gameObject.SetActive(false);
        if (!pool.TryGetValue(node.name, out var queue))
            pool[node.name] = queue = new Queue<Transform>();
        queue.Enqueue(node);
    }
}
