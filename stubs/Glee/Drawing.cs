// Stand-in for Microsoft.Glee.Drawing, the graph model of the Microsoft.Glee graph library: only
// the members that the program calls. A graph keeps its named nodes and its labelled edges.
using System.Collections.Generic;

namespace Microsoft.Glee.Drawing
{
    public class Color
    {
        public static readonly Color SkyBlue = new Color(System.Drawing.Color.SkyBlue);
        public static readonly Color Green = new Color(System.Drawing.Color.Green);

        public System.Drawing.Color Value { get; private set; }

        public Color(System.Drawing.Color value)
        {
            Value = value;
        }
    }

    public class NodeAttr
    {
        public Color Fillcolor { get; set; }
    }

    public class EdgeAttr
    {
        public Color Fontcolor { get; set; }
    }

    public class GraphAttr
    {
        public double AspectRatio { get; set; }
    }

    public class Node
    {
        public string Id { get; private set; }
        public NodeAttr Attr { get; private set; }

        public Node(string id)
        {
            Id = id;
            Attr = new NodeAttr();
            Attr.Fillcolor = Color.SkyBlue;
        }
    }

    public class Edge
    {
        public Node Source { get; private set; }
        public Node Target { get; private set; }
        public string Label { get; private set; }
        public EdgeAttr EdgeAttr { get; private set; }

        public Edge(Node source, string label, Node target)
        {
            Source = source;
            Label = label;
            Target = target;
            EdgeAttr = new EdgeAttr();
        }
    }

    public class Graph
    {
        private readonly List<Node> nodes = new List<Node>();
        private readonly List<Edge> edges = new List<Edge>();

        public string Id { get; private set; }
        public GraphAttr GraphAttr { get; private set; }
        public IList<Node> Nodes { get { return nodes; } }
        public IList<Edge> Edges { get { return edges; } }

        public Graph(string id)
        {
            Id = id;
            GraphAttr = new GraphAttr();
        }

        /// <summary>
        /// Returns the node with this id, made on first use.
        /// </summary>
        public Node AddNode(string id)
        {
            foreach (Node node in nodes)
            {
                if (node.Id == id)
                    return node;
            }
            Node created = new Node(id);
            nodes.Add(created);
            return created;
        }

        public Edge AddEdge(string source, string label, string target)
        {
            Edge edge = new Edge(AddNode(source), label, AddNode(target));
            edges.Add(edge);
            return edge;
        }
    }
}
