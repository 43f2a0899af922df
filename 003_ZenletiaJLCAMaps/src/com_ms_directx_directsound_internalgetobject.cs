/*
 * Rewrites one expression by trying three patterns in order and building a result from the first
 * that matches. apply binds the call's arguments to Symbols.z138399, and m38600 reads that bound
 * expression. Each matcher returns a frame of bindings on success or KStream.theEmptyStream on
 * failure, and hands nested parts to the next matcher. Result lists are built with
 * cross(Compound.consFunc, ...), which conses an element onto a tail ending in Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx;
using CommonSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_directX_DirectSound_InternalGetObject:ClosureAtom
	{
		public com_ms_directX_DirectSound_InternalGetObject(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment cenv=null;
			// The new environment holds the argument list under z138399, which m38600 reads.
			cenv=MUtils.mmpat(Symbols.z138399,args,env);
			return m38600(cenv,globals);
		}

		public Flowable m38600(Environment env,Globals globals)
		{
			Sexp expr=env.lookupVariable(Symbols.z138399).getHead();
			Flowable cstream=null;
			Frame sframe=PairFrame.nil;
			// A later pattern is tried only when every earlier one returned the empty stream.
			if((cstream=m38604(expr,sframe,env,globals))!=KStream.theEmptyStream)
			{
				// Only the stream's first frame is used; adjoining it makes z138411 and m38412
				// visible to lookupVariable.
				env=env.adjoin((Frame)cstream.getHead());
				// z138419 is applied to two items: m38420 of (z138421 of the z138411 value,
				// z126001), and z138423 called with no arguments.
				return env.lookupVariable(Symbols.z138419).apply(env.lookupVariable(Symbols.m38420).apply(env.lookupVariable(Symbols.z138421).apply(env.lookupVariable(Symbols.z138411).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,CommonSymbols.z126001.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z138423).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
			}
			else if((cstream=m38606(expr,sframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)cstream.getHead());
				// z138427 is applied to five items: FALSE, m38428 of (z138429(), m38430()),
				// z126001, z138431(), and z138403 of m4976.
				return env.lookupVariable(Symbols.z138427).apply(Globals.FALSE.cross(Compound.consFunc,env.lookupVariable(Symbols.m38428).apply(env.lookupVariable(Symbols.z138429).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m38430).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,CommonSymbols.z126001.cross(Compound.consFunc,env.lookupVariable(Symbols.z138431).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z138403).apply(CommonSymbols.m4976.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
			}
			else if((cstream=z138607(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)cstream.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}

		public Flowable z138607(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			// The frame is returned unchanged, so this pattern accepts any expression and adds no
			// bindings.
			return cframe;
		}

		public Flowable m38606(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The expression comes back when its functor is m38426, otherwise null.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m38426))!=null)
			{
				return z138605(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z138605(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Matches (m38426) with no arguments but not (m38426 x).
			if(exp==Compound.nil)  
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable m38604(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m38418))!=null)
			{
				return z138603(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z138603(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Exactly one argument is required, and m38602 must match it as a z138415 form.
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				return m38602(exp.car,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable m38602(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z138415))!=null)
			{
				return z138601(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z138601(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// (z138415 a b) binds z138411 to a and m38412 to b; any other argument count fails.
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(Symbols.z138411,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Symbols.m38412,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
