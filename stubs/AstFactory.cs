// Stand-in for Dynamo's ProtoCore.AST.AssociativeAST: a node holds the DesignScript that it stands for.
namespace ProtoCore.AST.AssociativeAST
{
    public class AssociativeNode
    {
        private readonly string code;

        public AssociativeNode(string code) { this.code = code; }

        public override string ToString()
        {
            return code;
        }
    }

    public static class AstFactory
    {
        public static AssociativeNode BuildStringNode(string value)
        {
            return new AssociativeNode("\"" + value + "\"");
        }

        public static AssociativeNode BuildIntNode(long value)
        {
            return new AssociativeNode(value.ToString());
        }

        public static AssociativeNode BuildAssignment(AssociativeNode lhs, AssociativeNode rhs)
        {
            return new AssociativeNode(lhs + " = " + rhs + ";");
        }
    }
}
