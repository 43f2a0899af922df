/*
 * Rewrites a MemberAccess expression with exactly two arguments into an access of LpOFNName on the
 * rebuilt receiver. The argument list is bound to Input, and its head is tried first against
 * MatchFunctor, whose bindings reach Transform, then against MatchFallback. If only the fallback
 * succeeds, Compound.nil is returned, and if neither does, Globals.FALSE is returned.
 */
namespace Zenletia.JLCA.Maps
{
	using System;

	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.MapSymbols;
	
	/// how to compute com_ms_win32_OFNOTIFY_lpOFN
	
	/// given args in a defun
	public class com_ms_win32_OFNOTIFY_lpOFN : ClosureAtom
    {
        public com_ms_win32_OFNOTIFY_lpOFN(Environment env)
			: base(env)
		{
		}
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			env=MUtils.mmpat(MapSymbols.Variables.Input,args,this.env);
			return Evaluate(env,globals);
        }

        public Flowable Evaluate(Environment env,Globals globals)
		{
			// The head of Input is the single expression being matched.
			Sexp x=env.lookupVariable(MapSymbols.Variables.Input).getHead();
			Flowable yy=null;                
			Frame cframe=PairFrame.nil;
			if((yy=MatchFunctor(x,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin(((Frame)yy.getHead()));
				return Transform(env,globals);
			}
			else
				if((yy=MatchFallback(x,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				// The fallback frame is adjoined here, but the answer is simply Compound.nil.
				env=env.adjoin(((Frame)yy.getHead()));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Succeeds for any expression without recording bindings.
		/// </summary>
		public Flowable MatchFallback(Sexp expr,Frame cframe,Environment env,Globals globals)
		{

			return(((Frame)cframe));
		}
        
        public Flowable Transform(Environment env,Globals globals)
        {
            // Before the access is built, Declare is applied to (Declaration) and forced to run
            // fully; whatever it returns is ignored.
            env.lookupVariable(MapSymbols.Variables.Declare).apply((env.lookupVariable(MapSymbols.Variables.Declaration))
                .cross(((InternalFunction)Compound.consFunc), Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // For a receiver r, the result is BuildAccess(BuildReceiver(r), LpOFNName), with each
            // argument list assembled by crossing a value onto the list that follows it.
            return (env.lookupVariable(MapSymbols.Variables.BuildAccess)).apply(
                (env.lookupVariable(MapSymbols.Variables.BuildReceiver)).apply((env.lookupVariable(MapSymbols.Variables.Receiver))
                .cross(((InternalFunction)Compound.consFunc), Compound.nil), (Flowable)null, globals)
                .cross(((InternalFunction)Compound.consFunc), (((Sexp)MapSymbols.Literals.LpOFNName).cross(((InternalFunction)Compound.consFunc), Compound.nil))), (Flowable)null, globals);
        }
        
        public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MapSymbols.Variables.MemberAccess))!=null)
				return BindArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Binds the first of the two arguments to Receiver and the second to Operand; for
			// (MemberAccess) or (MemberAccess r) the length check fails and the empty stream
			// signals no match.
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(MapSymbols.Variables.Receiver,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(MapSymbols.Variables.Operand,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}


    }
	}
