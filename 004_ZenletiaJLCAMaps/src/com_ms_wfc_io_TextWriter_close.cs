/*
 * Binds the closure's arguments under z158179 and tries three clauses on the head of that binding,
 * in order. The first takes an m58202 term whose one argument is a two-argument z158199 term,
 * binding those arguments for firstClauseBody. The second takes a bare m58214 term and returns one
 * nested call. The default returns Compound.nil. Every pattern method returns a frame on success
 * or KStream.theEmptyStream on failure.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_jp01_nmtq;
namespace Zenletia.JLCA.Maps {
	/// <summary>
	/// Summary description for com_ms_wfc_io_TextWriter_close.
	/// </summary>
	public class com_ms_wfc_io_TextWriter_close : ClosureAtom {
		public com_ms_wfc_io_TextWriter_close(Environment env) : base(env)
		{		
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment v;
			v=MUtils.mmpat(xxxx.z158179,args,env);
			return matchClauses(v,globals);
		}

		public Flowable matchClauses(Environment env,Globals globals) {
			Sexp p2=env.lookupVariable(xxxx.z158179).getHead();
			Flowable temp=null;
			// This is the empty starting frame for the first two clause matches.
			Frame jojojo=PairFrame.nil;

			if((temp=matchFirstPattern(p2,jojojo,env,globals))!=KStream.theEmptyStream) {
				env=env.adjoin((Frame)temp.getHead());
				return firstClauseBody(env,globals);
			}
			else if((temp=matchSecondPattern(p2,jojojo,env,globals))!=KStream.theEmptyStream) {
				env=env.adjoin((Frame)temp.getHead());
				// Passes z158215 five arguments: FALSE, m58216's result on z158217() and m58218(),
				// the constant z11323, z158219(), and m58188 applied to the constant m320.
				return env.lookupVariable(xxxx.z158215).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.m58216).apply(env.lookupVariable(xxxx.z158217).apply(Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.m58218).apply(Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)xxxxx.z11323).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.z158219).apply(Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.m58188).apply(((Sexp)xxxxx.m320).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))))),(Flowable)null,globals);
			}
			else if((temp=matchDefaultPattern(p2,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
				env=env.adjoin((Frame)temp.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;


		}

		public Flowable matchDefaultPattern(Sexp expr,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}

		public Flowable matchSecondPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// A non-null result means exp carries the m58214 functor. Its cdr is the argument
			// list, which must be empty.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m58214))!=null) return matchNoArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}

		public Flowable matchNoArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
			// For example, (m58214) matches, while (m58214 x) yields the empty stream.
			if(exp==Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}

		public Flowable firstClauseBody(Environment env,Globals globals) {
			// Runs m58204 on the z158205 value for its side effects, forcing all solutions and
			// discarding the result.
			env.lookupVariable(xxxx.m58204).apply(env.lookupVariable(xxxx.z158205).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).forceAllSolutions();
			// Uses z158195, which bindPairArguments bound before this body runs. m58206 gets
			// z158207's result and m58210's result on z158211(z158195).
			return env.lookupVariable(xxxx.m58206).apply(env.lookupVariable(xxxx.z158207).apply(env.lookupVariable(xxxx.m58188).apply(env.lookupVariable(xxxx.m58208).apply(Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)xxxxx.z158209).cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.m58210).apply(env.lookupVariable(xxxx.z158211).apply(env.lookupVariable(xxxx.z158195).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),(Flowable)null,globals);

		}

		public Flowable matchFirstPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m58202))!=null) return matchFirstArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}

		public Flowable matchFirstArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
			// Requires exactly one argument. Nil or a two-element list fails, and the lone element
			// must itself be a z158199 term.
			if(exp!=Compound.nil&&exp.cdr==Compound.nil) return matchFirstArgument(exp.car,cframe,env,globals);
			else return KStream.theEmptyStream;
		}

		public Flowable matchFirstArgument(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z158199))!=null) return bindPairArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}

		public Flowable bindPairArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
			// For a list (a b), z158195 is bound to a and m58196 to b. A one-element or
			// three-element list fails. addBinding's result is reassigned to cframe each time.
			if(exp.Length()==2) {
				cframe=cframe.addBinding(new Binding(xxxx.z158195,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(xxxx.m58196,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

	}
}
