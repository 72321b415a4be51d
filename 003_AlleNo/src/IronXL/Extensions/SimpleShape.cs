/*
 * Builds the two structures that describe a simple drawing shape, once, at construction.
 * CreateSpContainer makes a yexqlo container and CreateObjRecord makes a yexpzz record; the vfeodl
 * and vfeodm overrides return them. Both builders receive the same HSSFSimpleShape and shape id.
 */
using System;
using NPOI.SS.UserModel;
namespace IronXL.Extensions
{
    using NPOI.HSSF.UserModel;
    [Obsolete]
    internal sealed class SimpleShape : yexqin
    {
        private yexqlo spContainer;
        private yexpzz objRecord;
        public SimpleShape(HSSFSimpleShape shape, int shapeId)
        {
            this.spContainer = this.CreateSpContainer(shape, shapeId);
            this.objRecord = this.CreateObjRecord(shape, shapeId);
        }
        /// <summary>
        /// Children are added in a fixed order: the sp record, the option record filled from the
        /// shape by the inherited wtujqi, the anchor converted by enuwnj, and then the client data.
        /// </summary>
        private yexqlo CreateSpContainer(HSSFSimpleShape simpleShape, int shapeId)
        {
            HSSFShape shape = simpleShape;
            yexqlo container = new yexqlo();
            yexqmh sp = new yexqmh();
            yexqlt opt = new yexqlt();
            yexqlj clientData = new yexqlj();
            container.xtvvwk = (short)yexryu.qobowp(3818);
            container.eavptk = (short)yexryu.qobowp(34);
            sp.xtvvwk = (short)yexryu.qobowp(3819);
            short shapeType = this.GetShapeType(simpleShape.ShapeType);
            // Shifts the mapped shape type left by yexryu.qobowp(5) and then ORs in
            // yexryu.qobowp(3).
            sp.eavptk = (short)(shapeType << yexryu.qobowp(5) | yexryu.qobowp(3));
            sp.ecxtfc = shapeId;
            sp.ecxtfd = yexryu.qobowp(3821);
            opt.xtvvwk = (short)yexryu.qobowp(3822);
            this.wtujqi(shape, opt);
            yexqlz anchor = this.enuwnj(shape.Anchor);
            clientData.xtvvwk = (short)yexryu.qobowp(3826);
            clientData.eavptk = (short)yexryu.qobowp(1);
            container.aaqk(sp);
            container.aaqk((yexqlz)opt);
            container.aaqk(anchor);
            container.aaqk((yexqlz)clientData);
            return container;
        }
        /// <summary>
        /// Accepts only two shape type values, the ones equal to yexryu.qobowp(4) and
        /// yexryu.qobowp(0), and returns each unchanged. Any other value throws ArgumentException,
        /// which makes the constructor fail for that shape.
        /// </summary>
        private short GetShapeType(int shapeType)
        {
            if (shapeType == yexryu.qobowp(4))
            {
                return (short)yexryu.qobowp(4);
            }
            if (shapeType == yexryu.qobowp(0))
            {
                return (short)yexryu.qobowp(0);
            }
            throw new ArgumentException(yexryt.qobowp(336053));
        }
        private yexpzz CreateObjRecord(HSSFShape shape, int shapeId)
        {
            yexpzz obj = new yexpzz();
            yexqbj common = new yexqbj();
            common.qstjah = (yexqbi)(short)((HSSFSimpleShape)shape).ShapeType;
            common.qstjah = shapeId;
            common.qstjah = yexryu.qobowp(0) != 0;
            common.qstjai = yexryu.qobowp(0) != 0;
            common.qstjaj = yexryu.qobowp(0) != 0;
            common.qstjak = yexryu.qobowp(0) != 0;
            yexqbl data = new yexqbl();
            obj.clllyy((yexqbr)common);
            obj.clllyy((yexqbr)data);
            return obj;
        }
        public override yexqlo vfeodl
        {
            get
            {
                return this.spContainer;
            }
        }
        public override yexpzz vfeodm
        {
            get
            {
                return this.objRecord;
            }
        }
    }
}
