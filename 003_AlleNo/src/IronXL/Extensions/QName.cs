/*
 * Wraps a QualifiedName as a NameNode whose name is set once in the constructor and then only
 * read.
 */
namespace IronXL.Extensions {

  internal sealed class QName : NameNode {

    private QualifiedName name;

    public QName(QualifiedName name) {
      this.name = name;
    }

    public QualifiedName Name {
      get { return name; }
    }

    /// <summary>
    /// The class is sealed, so text "x" yields "QName{QName={x}}".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder sb = new System.Text.StringBuilder("QName{");
      sb.Append(GetType().Name).Append("={");
      sb.Append(name.Text);
      sb.Append("}}");
      return sb.ToString();
    }

  }

}
