/*
 * Resumes suspended steps of a stream-based pattern evaluator. Each GenericInternalFunction or
 * GenericPromise built with this atom carries an integer label and an Object[] of captured values,
 * and call switches on that label to pick the next step. List-walking labels continue with the cdr
 * of a captured Compound. Binding labels feed a Frame from a stream into the next binding step,
 * and filter labels evaluate a condition in an environment extended with that frame, then keep or
 * drop it. The trailing methods start conjunct evaluation by binding a segment variable in a
 * frame, and build a result stream from variables looked up in an environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{

	public partial class ClosureDispatchAtom : ClosureAtom
	{
		/// <summary>
		/// Holds the cid passed at construction; call picks its step from the label argument, not
		/// from this field.
		/// </summary>
		private int closureid = 0;

        /// <summary>
        /// env goes to the ClosureAtom constructor; labels 3, 6, 25 and 46 read an inherited env
        /// member rather than an environment from state.
        /// </summary>
        public ClosureDispatchAtom(int cid, Environment env, Globals globals):base(env)
        {
            this.closureid = cid;
        }
		/// <summary>
		/// state is the Object[] captured when the continuation was created, and its layout depends
		/// on the label. arg is a Frame for binding and filter labels, a Sexp whose head is a Frame
		/// for adjoin labels, and a condition value for labels 8, 11, 14, 27, 30 and 33.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			// Each filter label has its own temporary, and a single call uses at most one of them.
			Flowable retVal = null;
			Flowable tmp_144309 = null;
			Flowable tmp_144327 = null;
			Flowable tmp_144330 = null;
			Flowable tmp_144342 = null;
			Flowable tmp_144355 = null;
			Flowable tmp_144368 = null;

			// Each case either sets retVal and breaks, or returns at once; a label with no case
			// leaves retVal null.
			switch (label)
			{
            // List-walking step: state holds a Compound cell, a second Compound, a frame, an
            // environment and globals, and the cell's cdr moves one element on. Labels 2, 5, 7,
            // 10, 13, 20, 22, 24, 26, 29, 32, 39, 41, 43 and 45 use the same five-slot layout.
            case 0:
				retVal = EvaluateGenerativePatternListFrom((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 1:
				// Binding step: arg is the Frame produced by an earlier stream, and state holds a
				// Compound, the environment and globals. Labels 4, 18, 19, 21, 23, 37, 38, 40, 42
				// and 44 use the same three-slot layout, with 18 and 37 holding a Sexp first.
				retVal = EvaluateGenerativePatternList((Compound)(((Object[])state)[0]),(Frame)(arg),(Environment)(((Object[])state)[1]),(Globals)(((Object[])state)[2]));
				break;
			case 2:
				retVal = EvaluateConjunctListFrom((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 3:
				// Adjoin step: the Frame at arg's head is joined onto the inherited environment.
				// The result is stored in the static InternalFunction.addjoinresult and then
				// passed on, and globals is the only slot in state. Labels 6, 25 and 46 follow the
				// same steps with a different next method.
				InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
				retVal = ComposeResultStream(InternalFunction.addjoinresult,(Globals)(((Object[])state)[0]));
				break;
            case 4:
				retVal = EvaluatePatternListArguments((Compound)(((Object[])state)[0]),(Frame)(arg),(Environment)(((Object[])state)[1]),(Globals)(((Object[])state)[2]));
				break;
			case 5:
				retVal = EvaluateMatchListFrom((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 6:
				InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
				retVal = ReturnFunction(InternalFunction.addjoinresult,(Globals)(((Object[])state)[0]));
				break;
			case 7:
				retVal = MatchSegmentListFrom((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 8:
				// Label 8 continues a multi-valued condition. A FALSE element maps to the empty
				// stream. Any other element yields the frame that label 9 stored in
				// state[0].
				if(arg != (Globals.FALSE)) 
					retVal=(Flowable)(((Object[])state)[0]); 
				else return (KStream.theEmptyStream);
				break;
			case 9:
				// Filter step: the condition method runs in the captured environment extended with
				// arg's frame. An empty result drops the frame. A singleton result that is not
				// FALSE returns arg itself, and a singleton FALSE drops it. Any other result is
				// flatmapped through label 8 with arg captured. For example, a condition stream
				// TRUE, FALSE, TRUE yields the frame twice.
				tmp_144309 =z144165((((Environment)(((Object[])state)[0]))).adjoin((Frame) arg),(Globals)(((Object[])state)[1]));
				// The result is compared by reference with the shared empty stream instance.
				if (tmp_144309 == KStream.theEmptyStream)
				  retVal=KStream.theEmptyStream;
				else
				{
				  if (tmp_144309.isSingletonStream())
				    {
				       // The singleton result itself is compared with Globals.FALSE, and the early
				       // return hands back the frame unchanged.
				       if(tmp_144309 != Globals.FALSE)
				          {
				            return(arg);
				          }
				       else
				          return KStream.theEmptyStream;
				    }
				  else
				    {
				     // A multi-valued condition defers to label 8, which returns the stored
				     // frame for each element of the condition stream that is not FALSE.
				     retVal = tmp_144309.flatmap(new GenericInternalFunction(this,8,new Object[]{arg}));
				    }
				}
				break;
			case 10:
				retVal = z144171((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 11:
				// Per-value step for label 12's condition, with the same keep-or-drop rule as
				// label 8.
				if(arg != (Globals.FALSE)) 
					retVal=(Flowable)(((Object[])state)[0]); 
				else return (KStream.theEmptyStream);
				break;
			case 12:
				// Same filter as label 9, with z144193 as the condition and label 11 as the
				// per-value step.
				tmp_144327 =z144193((((Environment)(((Object[])state)[0]))).adjoin((Frame) arg),(Globals)(((Object[])state)[1]));
				if (tmp_144327 == KStream.theEmptyStream)
				  retVal=KStream.theEmptyStream;
				else
				{
				  if (tmp_144327.isSingletonStream())
				    {
				       if(tmp_144327 != Globals.FALSE)
				          {
				            return(arg);
				          }
				       else
				          return KStream.theEmptyStream;
				    }
				  else
				    {
				     retVal = tmp_144327.flatmap(new GenericInternalFunction(this,11,new Object[]{arg}));
				    }
				}
				break;
			case 13:
				retVal = z144197((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 14:
				if(arg != (Globals.FALSE)) 
					retVal=(Flowable)(((Object[])state)[0]); 
				else return (KStream.theEmptyStream);
				break;
			case 15:
				// Same filter as label 9, with z144219 as the condition and label 14 as the
				// per-value step.
				tmp_144330 =z144219((((Environment)(((Object[])state)[0]))).adjoin((Frame) arg),(Globals)(((Object[])state)[1]));
				if (tmp_144330 == KStream.theEmptyStream)
				  retVal=KStream.theEmptyStream;
				else
				{
				  if (tmp_144330.isSingletonStream())
				    {
				       if(tmp_144330 != Globals.FALSE)
				          {
				            return(arg);
				          }
				       else
				          return KStream.theEmptyStream;
				    }
				  else
				    {
				     retVal = tmp_144330.flatmap(new GenericInternalFunction(this,14,new Object[]{arg}));
				    }
				}
				break;
			case 16:
				// Deferred branch of label 17's alternation; it runs only when the interleaved
				// stream forces the promise. state holds the Sexp, frame, environment and globals.
				retVal = ExpandFirstAlternative((Sexp)(((Object[])state)[0]),(Frame)(((Object[])state)[1]),(Environment)(((Object[])state)[2]),(Globals)(((Object[])state)[3]));
				break;
			case 17:
				// Label 17 evaluates ExpandSecondAlternative first and interleaves it with a promise for label 16,
				// which runs ExpandFirstAlternative on the same four captured values. Interleaving lets results
				// from both branches appear even if one branch produces an unbounded stream.
				retVal = (ExpandSecondAlternative((Sexp)(((Object[])state)[0]),(Frame)(((Object[])state)[1]),(Environment)(((Object[])state)[2]),(Globals)(((Object[])state)[3]))).interleave(new GenericPromise(this,16,new Object[]{(Sexp)(((Object[])state)[0]),(Frame)(((Object[])state)[1]),(Environment)(((Object[])state)[2]),(Globals)(((Object[])state)[3])}));
				break;
			case 18:
				retVal = BindStatement((Sexp)(((Object[])state)[0]),(Frame)(arg),(Environment)(((Object[])state)[1]),(Globals)(((Object[])state)[2]));
				break;
			case 19:
				retVal = BindStatementRemainder((Compound)(((Object[])state)[0]),(Frame)(arg),(Environment)(((Object[])state)[1]),(Globals)(((Object[])state)[2]));
				break;
			case 20:
				retVal = MatchStatementSegments((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 21:
				retVal = BindBodyRemainder((Compound)(((Object[])state)[0]),(Frame)(arg),(Environment)(((Object[])state)[1]),(Globals)(((Object[])state)[2]));
				break;
			case 22:
				retVal = z144235((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 23:
				retVal = m44234((Compound)(((Object[])state)[0]),(Frame)(arg),(Environment)(((Object[])state)[1]),(Globals)(((Object[])state)[2]));
				break;
			case 24:
				retVal = z144233((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 25:
				// Same adjoin step as label 3, continuing into m44136.
				InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
				retVal = m44136(InternalFunction.addjoinresult,(Globals)(((Object[])state)[0]));
				break;
			case 26:
				retVal = m44306((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 27:
				if(arg != (Globals.FALSE)) 
					retVal=(Flowable)(((Object[])state)[0]); 
				else return (KStream.theEmptyStream);
				break;
			case 28:
				// Same filter as label 9, with z144327 as the condition and label 27 as the
				// per-value step.
				tmp_144342 =z144327((((Environment)(((Object[])state)[0]))).adjoin((Frame) arg),(Globals)(((Object[])state)[1]));
				if (tmp_144342 == KStream.theEmptyStream)
				  retVal=KStream.theEmptyStream;
				else
				{
				  if (tmp_144342.isSingletonStream())
				    {
				       if(tmp_144342 != Globals.FALSE)
				          {
				            return(arg);
				          }
				       else
				          return KStream.theEmptyStream;
				    }
				  else
				    {
				     retVal = tmp_144342.flatmap(new GenericInternalFunction(this,27,new Object[]{arg}));
				    }
				}
				break;
			case 29:
				retVal = z144331((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 30:
				if(arg != (Globals.FALSE)) 
					retVal=(Flowable)(((Object[])state)[0]); 
				else return (KStream.theEmptyStream);
				break;
			case 31:
				// Same filter as label 9, with EvaluateTail as the condition and label 30 as the
				// per-value step.
				tmp_144355 =EvaluateTail((((Environment)(((Object[])state)[0]))).adjoin((Frame) arg),(Globals)(((Object[])state)[1]));
				if (tmp_144355 == KStream.theEmptyStream)
				  retVal=KStream.theEmptyStream;
				else
				{
				  if (tmp_144355.isSingletonStream())
				    {
				       if(tmp_144355 != Globals.FALSE)
				          {
				            return(arg);
				          }
				       else
				          return KStream.theEmptyStream;
				    }
				  else
				    {
				     retVal = tmp_144355.flatmap(new GenericInternalFunction(this,30,new Object[]{arg}));
				    }
				}
				break;
			case 32:
				retVal = MatchSegmentSequence((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 33:
				if(arg != (Globals.FALSE)) 
					retVal=(Flowable)(((Object[])state)[0]); 
				else return (KStream.theEmptyStream);
				break;
			case 34:
				// Same filter as label 9, with EvaluateBooleanAlt as the condition and label 33 as
				// the per-value step.
				tmp_144368 =EvaluateBooleanAlt((((Environment)(((Object[])state)[0]))).adjoin((Frame) arg),(Globals)(((Object[])state)[1]));
				if (tmp_144368 == KStream.theEmptyStream)
				  retVal=KStream.theEmptyStream;
				else
				{
				  if (tmp_144368.isSingletonStream())
				    {
				       if(tmp_144368 != Globals.FALSE)
				          {
				            return(arg);
				          }
				       else
				          return KStream.theEmptyStream;
				    }
				  else
				    {
				     retVal = tmp_144368.flatmap(new GenericInternalFunction(this,33,new Object[]{arg}));
				    }
				}
				break;
			case 35:
				// Labels 35 to 40 make the same calls as labels 16 to 21 with the same state
				// layouts, and label 36 defers to 35 as 17 defers to 16.
				retVal = ExpandFirstAlternative((Sexp)(((Object[])state)[0]),(Frame)(((Object[])state)[1]),(Environment)(((Object[])state)[2]),(Globals)(((Object[])state)[3]));
				break;
			case 36:
				// Label 36 is the same alternation as label 17, with ExpandSecondAlternative evaluated eagerly
				// and ExpandFirstAlternative deferred through label 35.
				retVal = (ExpandSecondAlternative((Sexp)(((Object[])state)[0]),(Frame)(((Object[])state)[1]),(Environment)(((Object[])state)[2]),(Globals)(((Object[])state)[3]))).interleave(new GenericPromise(this,35,new Object[]{(Sexp)(((Object[])state)[0]),(Frame)(((Object[])state)[1]),(Environment)(((Object[])state)[2]),(Globals)(((Object[])state)[3])}));
				break;
			case 37:
				retVal = BindStatement((Sexp)(((Object[])state)[0]),(Frame)(arg),(Environment)(((Object[])state)[1]),(Globals)(((Object[])state)[2]));
				break;
			case 38:
				retVal = BindStatementRemainder((Compound)(((Object[])state)[0]),(Frame)(arg),(Environment)(((Object[])state)[1]),(Globals)(((Object[])state)[2]));
				break;
			case 39:
				retVal = MatchStatementSegments((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 40:
				retVal = BindBodyRemainder((Compound)(((Object[])state)[0]),(Frame)(arg),(Environment)(((Object[])state)[1]),(Globals)(((Object[])state)[2]));
				break;
			case 41:
				retVal = MatchArgumentSegments((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 42:
				retVal = BindInnerRemainder((Compound)(((Object[])state)[0]),(Frame)(arg),(Environment)(((Object[])state)[1]),(Globals)(((Object[])state)[2]));
				break;
			case 43:
				retVal = MatchInnerSegments((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 44:
				retVal = BindOuterRemainder((Compound)(((Object[])state)[0]),(Frame)(arg),(Environment)(((Object[])state)[1]),(Globals)(((Object[])state)[2]));
				break;
			case 45:
				retVal = MatchOuterSegments((((Compound)(((Object[])state)[0]))).cdr,(Compound)(((Object[])state)[1]),(Frame)(((Object[])state)[2]),(Environment)(((Object[])state)[3]),(Globals)(((Object[])state)[4]));
				break;
			case 46:
				// Same adjoin step as label 3, continuing into BuildExpansion.
				InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
				retVal = BuildExpansion(InternalFunction.addjoinresult,(Globals)(((Object[])state)[0]));
				break;
			}
			// Labels that return early skip this; every other label, and any label without a case,
			// reaches here, the latter with null.
			return retVal;
		}
		/// <summary>
		/// Starts conjunct evaluation. WfeHelper.wfeFunctorCheckExpression checks exp against the
		/// functor symbol z144081, and a non-null result is cast to Compound, whose cdr is
		/// evaluated. A failed check yields the empty stream rather than an error.
		/// </summary>
		public Flowable EvaluateConjuncts(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{ Sexp tmp_144448 = null;
		if((tmp_144448 = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144081)) != null)
		 return EvaluateFrom(((Compound)tmp_144448).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the list twice, once as the expression and once as the starting segment.
		/// </summary>
		public Flowable EvaluateFrom(Compound exp, Frame cframe, Environment env, Globals globals) 
		{ return BindSegment(exp, exp,cframe,env,globals);}
		/// <summary>
		/// Binds Symbols.m44082 to a SegmentAtom over exp ending at Compound.nil and returns the
		/// extended frame as the result Flowable. ComposeResultStream later reads the same symbol
		/// from an environment.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{ return cframe = cframe.addBinding(new Binding(Symbols.m44082, (Flowable)new SegmentAtom(exp,Compound.nil))); }
		/// <summary>
		/// Looks up each variable in env and combines the values with cross. The value of z144017
		/// is appended, through appendFunc, to a structure built with consFunc from three parts:
		/// m43816 applied to z143817's value, z144081 applied to m44082's value, and z144023's
		/// value. The combined stream is then passed to the value of z144079 through apply. Every
		/// apply call passes null as its second argument. Label 3 calls this method with the
		/// environment joined to a frame.
		/// </summary>
		public Flowable ComposeResultStream(Environment env, Globals globals) 
		{  return env.lookupVariable(Symbols.z144079).apply(env.lookupVariable(Symbols.z144017).cross(Compound.appendFunc,env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z144081).apply(env.lookupVariable(Symbols.m44082).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z144023).cross(Compound.appendFunc,Compound.nil)))),null,globals); }
	}
}
