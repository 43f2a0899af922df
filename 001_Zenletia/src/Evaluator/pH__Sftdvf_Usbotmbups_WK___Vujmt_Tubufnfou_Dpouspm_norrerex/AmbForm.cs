/*
 * Matches a list whose first element is one of three comment marker symbols. For each way the head
 * matches, it yields a frame that binds Rest to the remaining elements as a segment. smatch starts
 * from PairFrame.nil and Evaluate checks the expression. ExpandCompound then matches the head and
 * flat-maps each resulting frame through call with label 2. The head tests chain through call
 * labels 1 and 0 into one interleaved stream, so state arrays must keep the slot order that call's
 * casts read.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Tubufnfou_Dpouspm_norrerex
{
	using StatementSymbols = Zenletia.JLCA.StatementControl.StatementSymbols;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	public class AmbForm:Property
	{
		public Flowable Evaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the check ends matching with the empty stream. Any non-null
			// result is cast to Compound, so it must be a list.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return ExpandCompound(((Compound) exp), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExpandCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list yields no matches, so Rest is never bound for it.
			if (exp != Compound.nil)
			{
				Flowable f = InterleaveWithRest(exp.car, cframe, env, globals);
				var caller = this;
				var nextLabel = 2;
				var args = new object[]{exp.cdr, env, globals};
				// Label 2 makes call pass each matched frame as arg to Start, with cdr, env and
				// globals in state slots 0 to 2. For example, for (LineCommentMarker a b) the head
				// gives one frame, and Rest becomes the segment (a b).
				return f.flatmap(new GenericInternalFunction(caller, nextLabel, args));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable Start(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The binding is added to the frame that the head match produced, and exp alone
			// becomes the segment.
			return cframe = cframe.addBinding(new Binding(StatementSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable InterleaveWithRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame rf = cframe;
			Flowable c1 = null;
			c1 = MatchHead(exp, cframe, env, globals);
			Flowable c2 = c1;
			var caller = this;
			var nextLabel = 1;
			var args = new object[]{exp, rf, env, globals};
			// Label 1 makes call try the doc-comment marker, then the block-comment marker through
			// label 0. A head equal to none of them gives an empty stream overall.
			return c2.interleave(new GenericPromise(caller, nextLabel, args));
		}
		
		public Flowable MatchTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The bare symbol or a typed expression wrapping it both count. On success the frame
			// passes through unchanged.
			if (!exp.equalp(StatementSymbols.BlockCommentMarker))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(StatementSymbols.BlockCommentMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(StatementSymbols.DocCommentMarker))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(StatementSymbols.DocCommentMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(StatementSymbols.LineCommentMarker))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(StatementSymbols.LineCommentMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable c2 = null;
			switch (label)
			{
				
				case 0: 
					c2 = MatchTail((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					
					break;
				
				case 1: 
					Flowable f2 = MatchRest((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					var caller = this;
					var nextLabel = 0;
					// The same four-slot state is reused for label 0, so MatchTail tests the same
					// head against the same frame.
					var args = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
					c2 = f2.interleave(new GenericPromise(caller, nextLabel, args));
					
					break;
				
				case 2: 
					c2 = Start((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				}
			return c2;
		}
		/// <summary>
		/// Registers this instance in the given environment under NetComment and sets the type
		/// field to that same symbol.
		/// </summary>
		public AmbForm(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			type = StatementSymbols.NetComment;
			this.env.defineVariable(StatementSymbols.NetComment, this);
		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable value = null;
			Frame cframe = PairFrame.nil;
			value = Evaluate(exp, cframe, env, globals);
			return value;
		}
	}
}
