/*
 * Stores values in a tree where each node keeps its data, a parent link and a private list of
 * children. A tree can also be built from a flat sequence and a child-of test. Building takes the
 * first element that is no child of any other as the root, then attaches every element the test
 * names as a child, one level at a time. Enumerating a node, or a Tree, yields only direct
 * children. Flatten walks the whole tree and yields each node after all of its descendants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ArchiCAD.Collection {
    
    public class TreeNode<T> : IEnumerable<TreeNode<T>> {

        public T Data { get; set; }
        public TreeNode<T> Parent { get; set; }
        List<TreeNode<T>> Children { get; } = new List<TreeNode<T>>();

        public bool IsLeaf {
            get { return Children.Count == 0; }
        }

        public bool IsRoot {
            get { return Parent == null; }
        }


        public TreeNode() { }
        public TreeNode(T data) { Data = data; }

        /// <summary>
        /// Only sets the link and appends, so a node still listed under a former parent stays in
        /// that list; Move removes it first for this reason.
        /// </summary>
        public bool Add(TreeNode<T> node) {
            if (node == null) { return false; }

            node.Parent = this;
            Children.Add(node);

            return true;
        }

        public bool Remove(TreeNode<T> node) {
            if (node == null) { return false; }

            // Matches by Data equality, not by reference, so every child whose Data equals the
            // given node's Data is dropped.
            return Children.RemoveAll(n => n.Data.Equals(node.Data)) > 0;
        }

        public bool Remove() {
            return Parent.Children.Remove(this);
        }

        public bool Move(TreeNode<T> newParent) {
            if (newParent == null) { return false; }

            return Remove() && newParent.Add(this);
        }

        public void Clear() {
            Children.Clear();
        }

        public IEnumerator<TreeNode<T>> GetEnumerator ()  {
            foreach (var child in Children) {
                yield return child;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

    }


    public sealed class Tree<T> : IEnumerable<TreeNode<T>> {

        public TreeNode<T> Root { get; set; }

        private static class TreeBuilder {

            public static TreeNode<T> Build(IEnumerable<T> datas, IsChildOf isChildOf) {
                return BuildNode(DetermineRoot(datas, isChildOf), datas, isChildOf);
            }

            private static TreeNode<T> BuildNode(T data, IEnumerable<T> datas, IsChildOf isChildOf) {
                var node = new TreeNode<T>(data);

                // Every level scans the whole sequence again, so each element is tested against
                // every node that gets built.
                foreach (var element in datas.Where(d => isChildOf(d, data))) {
                    node.Add(BuildNode(element, datas, isChildOf));
                }

                return node;
            }

            private static T DetermineRoot(IEnumerable<T> datas, IsChildOf isChildOf) {
                // For A, B child of A and C child of B, only A has no parent in the sequence, so A
                // becomes the root. An empty sequence, or one where every element has a parent,
                // makes First throw InvalidOperationException.
                return datas.First(d => !datas.Any(p => isChildOf(d, p)));
            }
        }

        public delegate bool IsChildOf(T item, T parent);

        public Tree() { }
        public Tree(TreeNode<T> rootNode) { Root = rootNode; }
        public Tree(IEnumerable<T> datas, IsChildOf isChildOf) {
            Root = TreeBuilder.Build(datas, isChildOf);
        }

        public void Clear() {
            Root = null;
        }

        public IEnumerator<TreeNode<T>> GetEnumerator() {
            if (Root == null) { yield break; }

            foreach(var node in Root) {
                yield return node;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        public IEnumerable<TreeNode<T>> Flatten() {
            if (Root == null) { return Enumerable.Empty<TreeNode<T>>(); }

            return Flatten(Root);
        }

        private IEnumerable<TreeNode<T>> Flatten(TreeNode<T> node) {
            // Post-order: a root R with children A (holding A1) and B yields A1, A, B, R.
            return node.SelectMany(item => Flatten(item)).Concat(new[] { node });
        }

    }

}
