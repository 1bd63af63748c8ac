/*
 * Applies each document edit as one replace (position, length to delete, text to insert) and
 * records both the deleted and the inserted text, so that Undo and Redo can replay either
 * direction. Any new edit clears the redo stack, and edits, undo and redo are all refused while
 * Auto.timeUp() is true.
 */
using System.Collections.Generic;

namespace Voice {
	// 文書操作　全ての編集はここを通る　undo-redo
	static class Und {
		public static int undChg;	// 編集累積値
		private class Op {
			public int pos;
			public string del, ins;
		}
		private static readonly Stack<Op> undo = new Stack<Op>();
		private static readonly Stack<Op> redo = new Stack<Op>();

		public static void tbfOpInit() {
			undo.Clear();
			redo.Clear();
			undChg = 0;
		}

		// pos から len 文字削除して s を挿入　挿入位置の G.bp を進めるのは呼出し側
		// pos より後ろの G.bp は、削除範囲内なら pos へ、その先なら増減分ずらして文書内に留める
		public static bool tbfOp( int pos, int len, string s ) {
			if( Auto.timeUp() ) {	// 試用：１日時間制限
				return false;
			}
			// The deleted text is read before the change is applied, so that undo can put it back.
			var op = new Op() { pos = pos, del = G.tbf.ToString( pos, len ), ins = s ?? "" };
			apply( op.pos, op.del.Length, op.ins );
			if( G.bp > pos ) {
				// Example: pos 5, len 3, inserting "ab" with bp 10 gives 10+2-3 = 9; bp 6 lies
				// inside the deleted range and becomes 5.
				G.bp = G.bp < pos + len ? pos : G.bp + op.ins.Length - len;
			}
			undo.Push( op );
			redo.Clear();
			// Both counters grow by characters removed plus characters inserted, so replacing 3
			// characters with 2 adds 5.
			int n = op.del.Length + op.ins.Length;
			Auto.asChg += n;
			undChg += n;
			return true;
		}

		private static void apply( int pos, int len, string s ) {
			G.tbf.Remove( pos, len );
			G.tbf.Insert( pos, s );
			G.tsz = G.tbf.Length;
			G.udf = true;
		}

		public static void Undo() {
			if( undo.Count < 1 || Auto.timeUp() ) {
				return;
			}
			Op op = undo.Pop();
			// Undo is the inverse replace: it removes the inserted text and puts the deleted text
			// back.
			apply( op.pos, op.ins.Length, op.del );
			redo.Push( op );
			show( op.pos );
		}

		public static void Redo() {
			if( redo.Count < 1 || Auto.timeUp() ) {
				return;
			}
			Op op = redo.Pop();
			apply( op.pos, op.del.Length, op.ins );
			undo.Push( op );
			show( op.pos + op.ins.Length );
		}

		// カーソルを bp へ置いて再表示
		public static void show( int bp ) {
			G.bp = bp;
			G.mf.ExInvalid( true );
			Mfm.onDraw( 2 );
		}
	}
}
