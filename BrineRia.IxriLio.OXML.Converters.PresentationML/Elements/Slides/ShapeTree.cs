/*
 * Writes a p:spTree element. The group's non-visual properties come first, then its group
 * properties, and then every shape after a stable reorder. The reorder puts shapes with empty text
 * bodies and pictures ahead of the other shapes, so those elements come earlier in the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides
{
    public class ShapeTree : Element
    {
        public ShapeTree()
            : base("p:spTree")
        {

        }

        private List<IShapeTreeContent> _Shapes = new List<IShapeTreeContent>();

        /// <summary>
        /// The list exposed here is replaced during Generate. A reference taken before Generate
        /// ends up pointing at a cleared list.
        /// </summary>
        public List<IShapeTreeContent> Shapes
        {
            get { return _Shapes; }
        }

        private GroupShapeProperties _ShapesProperties = new GroupShapeProperties();

        public GroupShapeProperties ShapesProperties
        {
            get { return _ShapesProperties; }
        }

        private NonVisualGroupShapeProperties _NonVisualShapesProperties = new NonVisualGroupShapeProperties();

        public NonVisualGroupShapeProperties NonVisualShapesProperties
        {
            get { return _NonVisualShapesProperties; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode tagNode = base.Generate(parent);

            // Both group property elements are written before any shape, as the tree's first
            // children.
            _NonVisualShapesProperties.Generate(tagNode);
            _ShapesProperties.Generate(tagNode);
            ReorderShapes();
            foreach (IShapeTreeContent shape in _Shapes)
            {
                shape.Generate(tagNode);
            }
            return tagNode;
        }

        /// <summary>
        /// Stable partition of the shape list. Shapes with no paragraphs and pictures go first in
        /// their original order, followed by the rest in their original order. For example, [text
        /// A, picture B, empty C] becomes [B, C, A].
        /// </summary>
        private void ReorderShapes()
        {
            List<IShapeTreeContent> auxShapes = new List<IShapeTreeContent>();
            int k = 0;
            while (k < _Shapes.Count)
            {
                // The body is checked before the shape generates, so an empty body still counts as
                // empty here even though TextBody will fill it in later. A shape with no body at
                // all keeps its place among the rest.
                bool placehold = _Shapes[k] is Shape  && (( Shape) _Shapes[k]).Body?.Paragraphs.Count == 0 ;
                placehold = placehold || _Shapes[k] is BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Slides.Drawing.Picture;

                if (placehold)
                {
                    auxShapes.Add(_Shapes[k]);
                    // Removing at k shifts the next shape into slot k, which is why k only
                    // advances when nothing was removed.
                    _Shapes.RemoveAt(k);
                }
                else
                {
                    k++;
                }
            }
            auxShapes.AddRange(_Shapes);
            // The old list is cleared and _Shapes is pointed at the rebuilt one.
            _Shapes.Clear();
            _Shapes = auxShapes;
            auxShapes = null;
        }
    }
}
