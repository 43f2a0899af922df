/*
 * Recognizes compound expressions whose head is one of eight statement-form symbols, and for each
 * match yields a binding frame that holds the rest of the expression. smatch starts from an empty
 * PairFrame. EvaluateExpression screens the input through WfeHelper. EvaluateCompound tests the
 * head through a chain of interleaved streams, then flat-maps every resulting frame into a rest
 * binding. The continuations are GenericPromise and GenericInternalFunction objects that carry a
 * label and a state array back to call, which dispatches on that label, so the labels and the
 * array layouts must stay in step with call.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Efdmbsbujpo_Dpogmjdut_norrerex
{
	/// <summary>
	/// Registered in its environment at construction; a match produces a stream of frames, which is
	/// empty when the expression does not fit.
	/// </summary>
	public class SequenceForm : Property
	{
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The checked expression replaces exp; a null result rejects the input with an empty
			// stream, while any other result is cast to Compound, so a non-compound result throws
			// InvalidCastException.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateCompound((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list has no head, so it matches nothing.
			if (exp != Compound.nil)
			{
				// For (%if a b), the head %if fails MatchSeq but matches through MatchIf, and the
				// frame it yields is handed to label 7, which binds the tail (a b).
				Flowable flow = EvaluateInterleaved(exp.car, cframe, env, globals);
				// Label 7 takes state {tail, env, globals} and receives each frame from the head
				// match as arg rather than from state.
				return flow.flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The segment spans the whole tail, so the same compound is passed as both arguments.
			return this.AddRestBinding(exp, exp, cframe, env, globals); 	
		}
		public Flowable AddRestBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds rest to a SegmentAtom built from the tail and Compound.nil; the extended frame
			// is returned directly as the Flowable result.
			return cframe = cframe.addBinding(new Binding(SpecialFormSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil))); 
		}
		
		public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame theCF = cframe;
			Flowable flow = null;
			// %seq is tested first; the promise with label 6 supplies the remaining tests in the
			// order %if, %while, %for, %do, %try, %switch, %synchronized, each interleaving its
			// result with the next label down.
			flow = MatchSeq(exp, cframe, env, globals);
			return flow.interleave(new GenericPromise(this, 6, new object[]{exp, theCF, env, globals}));
		}
		public Flowable MatchSynchronized(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Every Match method accepts either the bare symbol or a typed expression wrapping it,
			// returns an empty stream on mismatch and returns the unchanged frame on a match, so a
			// match adds no bindings.
			if (!(exp.equalp(SpecialFormSymbols.SynchronizedSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(SpecialFormSymbols.SynchronizedSymbol))))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSwitch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SpecialFormSymbols.SwitchSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(SpecialFormSymbols.SwitchSymbol))))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchTry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SpecialFormSymbols.TrySymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(SpecialFormSymbols.TrySymbol))))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchDo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SpecialFormSymbols.DoSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(SpecialFormSymbols.DoSymbol))))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchFor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SpecialFormSymbols.ForSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(SpecialFormSymbols.ForSymbol))))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchWhile(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SpecialFormSymbols.WhileSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(SpecialFormSymbols.WhileSymbol))))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchIf(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SpecialFormSymbols.IfSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(SpecialFormSymbols.IfSymbol))))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SpecialFormSymbols.SeqSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(SpecialFormSymbols.SeqSymbol))))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Labels 0 to 6 expect state as {expression, frame, environment, globals}; label 7 expects
		/// {tail, environment, globals} plus the frame in arg; any other label leaves flow null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable flow = null;

			switch (label)
			{
  				case 0 : 
					// Label 0 ends the chain, so MatchSynchronized's result is returned without a
					// further promise.
					flow = MatchSynchronized((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
  				case 1 : 
					Flowable flow_MatchSwitch = MatchSwitch((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					// Each of labels 1 to 6 runs its own test and interleaves it with the next
					// lower label, rebuilding the same four-element state.
					flow = flow_MatchSwitch.interleave(new GenericPromise(this, 0, new object[4]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
  				case 2 : 
					Flowable flow_MatchTry = MatchTry((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					flow = flow_MatchTry.interleave(new GenericPromise(this, 1, new object[4]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
  				case 3 : 
					Flowable flow_MatchDo = MatchDo((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					flow = flow_MatchDo.interleave(new GenericPromise(this, 2, new object[4]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
  				case 4 : 
					Flowable flow_MatchFor = MatchFor((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					flow = flow_MatchFor.interleave(new GenericPromise(this, 3, new object[4]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
  				case 5 : 
					Flowable flow_MatchWhile = MatchWhile((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					flow = flow_MatchWhile.interleave(new GenericPromise(this, 4, new object[4]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
  				case 6 : 
					Flowable flow_MatchIf = MatchIf((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					flow = flow_MatchIf.interleave(new GenericPromise(this, 5, new object[4]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
  				case 7 : 
					// The tail arrives in state[0] and the frame matched by the head arrives in
					// arg.
					flow = EvaluateSegment((Compound) state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return flow;
	}
	
	public SequenceForm(Environment e, Globals g) : base()
	{
		this.env = e;
		this.globals = g;
		// The type and the environment name are the same symbol, so looking up net-block-container
		// in e yields this instance.
		type = SpecialFormSymbols.NetBlockContainerSymbol;
		env.defineVariable(SpecialFormSymbols.NetBlockContainerSymbol, this);
	}
	
	public override Flowable smatch(Sexp exp, Environment env, Globals globals)
	{
		Flowable flow = null;
		// Matching starts from PairFrame.nil, and the only binding this class adds is the one for
		// rest.
		Frame frame   = PairFrame.nil;
		flow = EvaluateExpression(exp, frame, env, globals);
				
		return flow;
	}	
	}
}
