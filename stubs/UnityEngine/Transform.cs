// Stand-in for UnityEngine.Transform and RectTransform: the hierarchy (parent keeps the world
// position and rotation), local and world position, rotation and scale, Find, Translate, Rotate, LookAt.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentPart;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPos;
        Quaternion localRot = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentPart; }
            set
            {
                var pos = position;
                var rot = rotation;
                SetParentKeepingLocal(value);
                position = pos;
                rotation = rot;
                Engine.Refresh(gameObject);
            }
        }
        internal void SetParentKeepingLocal(Transform value)
        {
            if (parentPart != null) parentPart.children.Remove(this);
            parentPart = value;
            if (value != null) value.children.Add(this);
        }

        public Transform root { get { var t = this; while (t.parentPart != null) t = t.parentPart; return t; } }
        public int childCount { get { return children.Count; } }

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
        public Vector3 lossyScale
        {
            get { return parentPart == null ? localScale : Vector3.Scale(parentPart.lossyScale, localScale); }
        }
        public Vector3 position
        {
            get { return parentPart == null ? localPos : parentPart.rotation * Vector3.Scale(parentPart.lossyScale, localPos) + parentPart.position; }
            set
            {
                if (parentPart == null) { localPos = value; return; }
                var s = parentPart.lossyScale;
                var v = Quaternion.Inverse(parentPart.rotation) * (value - parentPart.position);
                localPos = new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
            }
        }
        public Quaternion rotation
        {
            get { return parentPart == null ? localRot : parentPart.rotation * localRot; }
            set { localRot = parentPart == null ? value : Quaternion.Inverse(parentPart.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }

        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
        public void Translate(Vector3 translation, Space relativeTo)
        {
            position = position + (relativeTo == Space.Self ? rotation * translation : translation);
        }
        public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            if (relativeTo == Space.Self) localRot = localRot * Quaternion.Euler(eulers);
            else rotation = Quaternion.Euler(eulers) * rotation;
        }
        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }

        // A path below this transform; inactive children are found too.
        public Transform Find(string path)
        {
            var t = this;
            foreach (var part in path.Split('/'))
            {
                t = t.children.Find(c => c.gameObject.name == part && !c.destroyed);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string path) { return Find(path); }

        public void SetSiblingIndex(int index)
        {
            if (parentPart == null) return;
            var list = parentPart.children;
            list.Remove(this);
            list.Insert(System.Math.Max(0, System.Math.Min(index, list.Count)), this);
        }
        public int GetSiblingIndex() { return parentPart == null ? 0 : parentPart.children.IndexOf(this); }

        /// <summary>
        /// This enumerates a copy of the children, so adding or removing children during a foreach
        /// does not change that loop. Unity's enumerator reads the live child list by index.
        /// </summary>
        public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }
    }

    /// <summary>
    /// This stub adds nothing to Transform, while Unity's RectTransform has anchors, a pivot,
    /// sizeDelta and anchoredPosition.
    /// </summary>
    public class RectTransform : Transform { }
}
