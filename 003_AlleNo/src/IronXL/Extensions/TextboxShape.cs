/*
 * Builds the drawing structures for a text box at construction: a yexqlo container, a yexqbx text
 * object record and a yexpzz object record. They are exposed through vfeodl, TextObjectRecord and
 * vfeodm, and the yexqmj text box child inside the container is exposed through EscherTextbox.
 */
using System;
namespace IronXL.Extensions
{
    using NPOI.HSSF.UserModel;
    [Obsolete]
    internal class TextboxShape : yexqin
    {
        private yexqlo spContainer;
        private yexqbx textObjectRecord;
        private yexpzz objRecord;
        private yexqmj escherTextbox;
        public TextboxShape(HSSFTextbox textbox, int shapeId)
        {
            this.spContainer = this.CreateSpContainer(textbox, shapeId);
            this.textObjectRecord = this.CreateTextObjectRecord(textbox, shapeId);
            this.objRecord = this.CreateObjRecord(textbox, shapeId);
        }
        /// <summary>
        /// Matches SimpleShape's object record except that the shape id passes through the
        /// inherited wtujqj first; the textbox is cast to HSSFSimpleShape to read its ShapeType.
        /// </summary>
        private yexpzz CreateObjRecord(HSSFTextbox textbox, int shapeId)
        {
            HSSFShape shape = textbox;
            yexpzz obj = new yexpzz();
            yexqbj common = new yexqbj();
            common.qstjah = (yexqbi)(short)((HSSFSimpleShape)shape).ShapeType;
            common.qstjah = this.wtujqj(shapeId);
            common.qstjah = yexryu.qobowp(0) != 0;
            common.qstjai = yexryu.qobowp(0) != 0;
            common.qstjaj = yexryu.qobowp(0) != 0;
            common.qstjak = yexryu.qobowp(0) != 0;
            yexqbl data = new yexqbl();
            obj.clllyy((yexqbr)common);
            obj.clllyy((yexqbr)data);
            return obj;
        }
        private yexqlo CreateSpContainer(HSSFTextbox textbox, int shapeId)
        {
            yexqlo container = new yexqlo();
            yexqmh sp = new yexqmh();
            yexqlt opt = new yexqlt();
            // This placeholder anchor is replaced further down by the result of enuwnj, so the
            // yexqli instance is not what ends up in the container.
            yexqlz anchor = new yexqli();
            yexqlj clientData = new yexqlj();
            // The field is assigned only here, so EscherTextbox returns null until
            // CreateSpContainer has run; the constructor calls it before the other builders.
            this.escherTextbox = new yexqmj();
            container.xtvvwk = (short)yexryu.qobowp(3818);
            container.eavptk = (short)yexryu.qobowp(34);
            sp.xtvvwk = (short)yexryu.qobowp(3819);
            // Unlike SimpleShape, the sp record's value here is a fixed constant and does not
            // depend on the shape type.
            sp.eavptk = (short)yexryu.qobowp(3854);
            sp.ecxtfc = shapeId;
            sp.ecxtfd = yexryu.qobowp(3821);
            opt.xtvvwk = (short)yexryu.qobowp(3822);
            // Eight property entries are set explicitly, four of them from the textbox margins;
            // wtujqi then adds entries taken from the shape to the same option record.
            opt.arkjrt(new yexqme((short)yexryu.qobowp(477), yexryu.qobowp(1)));
            opt.arkjrt(new yexqme((short)yexryu.qobowp(579), textbox.MarginLeft));
            opt.arkjrt(new yexqme((short)yexryu.qobowp(619), textbox.MarginRight));
            opt.arkjrt(new yexqme((short)yexryu.qobowp(680), textbox.MarginBottom));
            opt.arkjrt(new yexqme((short)yexryu.qobowp(671), textbox.MarginTop));
            opt.arkjrt(new yexqme((short)yexryu.qobowp(610), yexryu.qobowp(1)));
            opt.arkjrt(new yexqme((short)yexryu.qobowp(615), yexryu.qobowp(1)));
            opt.arkjrt(new yexqme((short)yexryu.qobowp(3825), yexryu.qobowp(2080)));
            this.wtujqi(textbox, opt);
            HSSFAnchor shapeAnchor = textbox.Anchor;
            anchor = this.enuwnj(shapeAnchor);
            clientData.xtvvwk = (short)yexryu.qobowp(3826);
            clientData.eavptk = (short)yexryu.qobowp(1);
            this.escherTextbox.xtvvwk = (short)yexryu.qobowp(3836);
            this.escherTextbox.eavptk = (short)yexryu.qobowp(1);
            // The text box child is appended last, after the client data, in the container's fixed
            // child order.
            container.aaqk(sp);
            container.aaqk((yexqlz)opt);
            container.aaqk(anchor);
            container.aaqk((yexqlz)clientData);
            container.aaqk((yexqlz)this.escherTextbox);
            return container;
        }
        private yexqbx CreateTextObjectRecord(HSSFTextbox textbox, int shapeId)
        {
            yexqbx textObject = new yexqbx();
            textObject.haupts = textbox.HorizontalAlignment;
            textObject.haupts = textbox.VerticalAlignment;
            textObject.haupts = yexryu.qobowp(0) != 0;
            textObject.haupts = (yexqby)yexryu.qobowp(1);
            textObject.haupts = textbox.String;
            return textObject;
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
        public yexqbx TextObjectRecord
        {
            get
            {
                return this.textObjectRecord;
            }
        }
        public yexqlz EscherTextbox
        {
            get
            {
                return this.escherTextbox;
            }
        }
    }
}
