/*
 * Rewrites an expression whose functor is NewInstance and which has exactly one argument into a
 * wrapped call that the map's helper closures build. apply binds the incoming arguments to Input.
 * Evaluate then tries MatchFunctor and, failing that, MatchFallback on the head of Input. Only a
 * MatchFunctor success reaches Transform, which runs Declare before building the result. A
 * fallback match yields Compound.nil, and when neither match succeeds the result is Globals.FALSE.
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
	
	/// how to compute com_ms_win32_OFNOTIFY_OFNOTIFY
	
	/// given args in a defun
	public class com_ms_win32_OFNOTIFY_OFNOTIFY : ClosureAtom
    {
        public com_ms_win32_OFNOTIFY_OFNOTIFY(Environment env)
			: base(env)
		{
		}
        
        /// <summary>
        /// Binds args to the Input pattern in the closure's own environment, so every later lookup
        /// in Evaluate and Transform resolves against that extended environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			env=MUtils.mmpat(MapSymbols.Variables.Input,args,this.env);
			return Evaluate(env,globals);
        }

        public Flowable Evaluate(Environment env,Globals globals)
		{
			Sexp x=env.lookupVariable(MapSymbols.Variables.Input).getHead();
			Flowable yy=null;                
			Frame cframe=PairFrame.nil;
			// Matching starts from the empty frame, and the frame it returns is adjoined to the
			// environment so that Transform's lookups can see Operand.
			if((yy=MatchFunctor(x,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin(((Frame)yy.getHead()));
				return Transform(env,globals);
			}
			else
				if((yy=MatchFallback(x,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin(((Frame)yy.getHead()));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Accepts any expression, adds no bindings and hands back the frame it was given.
		/// </summary>
		public Flowable MatchFallback(Sexp expr,Frame cframe,Environment env,Globals globals)
		{

			return(((Frame)cframe));
		}
        
        public Flowable Transform(Environment env,Globals globals)
        {
            // Declare is applied to the one-element list (Declaration), and forceAllSolutions
            // drives it to completion; its result is dropped, so it runs only for its effects and
            // finishes before the result is built.
            env.lookupVariable(MapSymbols.Variables.Declare).apply(env.lookupVariable(MapSymbols.Variables.Declaration)
                .cross(((InternalFunction)Compound.consFunc), (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // Built inside out: TypeContext() gives t, BuildType(t) gives ty, BuildAccess(ty,
            // OFNOTIFYName) gives a, BuildCall(a, CallArgument()) gives c, and Wrap(c) is
            // returned; each cross with consFunc puts a value in front of the list after it.
            return (env.lookupVariable(MapSymbols.Variables.Wrap)).apply(
                (env.lookupVariable(MapSymbols.Variables.BuildCall)).apply(
                (env.lookupVariable(MapSymbols.Variables.BuildAccess)).apply(
                (env.lookupVariable(MapSymbols.Variables.BuildType)).apply(
                (env.lookupVariable(MapSymbols.Variables.TypeContext)).apply((Compound)Compound.nil, (Flowable)null, globals)
                .cross(((InternalFunction)Compound.consFunc), Compound.nil), (Flowable)null, globals)
                .cross(((InternalFunction)Compound.consFunc), (((Sexp)MapSymbols.Literals.OFNOTIFYName).cross(((InternalFunction)Compound.consFunc), Compound.nil))), (Flowable)null, globals)
                .cross(((InternalFunction)Compound.consFunc), (env.lookupVariable(MapSymbols.Variables.CallArgument)).apply((Compound)Compound.nil, (Flowable)null, globals)
                .cross(((InternalFunction)Compound.consFunc), Compound.nil)), (Flowable)null, globals)
                .cross(((InternalFunction)Compound.consFunc), Compound.nil), (Flowable)null, globals);
        }
        
        public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MapSymbols.Variables.NewInstance))!=null)
				return BindArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Needs exactly one argument: for (NewInstance a) the tail is (a) and its cdr is nil,
			// so Operand is bound to a; an empty tail or (a b) gives the empty stream.
			if((exp!=Compound.nil)&&((exp.cdr)==Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(MapSymbols.Variables.Operand,exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}


    }
	}
