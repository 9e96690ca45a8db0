/*
 * Tests ManagementData without a window. SetText gives null when a value is accepted and an
 * ErrorMessage otherwise, and IsError gathers blank required inputs. AddData takes in an exchange
 * file only once it holds results, which Save and Read then keep.
 */
using System.IO;
using Tsunami_damage_predictive_tool;
using Tsunami_damage_predictive_tool.MainData;
using Xunit;
using Namekey = Tsunami_damage_predictive_tool.MainData.ManagementData.Namekey;

namespace Tests
{
	/// <summary>
	/// 入力項目の規則と、計算結果の取り込み・保存
	/// </summary>
	public class ModelTests
	{
		[Fact]
		public void Inputs_CheckTheirRanges()
		{
			ManagementData md = new ManagementData();
			// Capacity must be above zero; stored quantity and velocity accept zero but not
			// negatives, while ratio and flood depth reject zero.
			Assert.Equal("許可容量の値を0より大きく設定してください。", md.SetText(Namekey.PermissionCapacity, "0").message);
			Assert.Null(md.SetText(Namekey.PermissionCapacity, "0.1"));
			Assert.NotNull(md.SetText(Namekey.TheRealLiquiorRatioPileOfAContent, "0"));
			Assert.NotNull(md.SetText(Namekey.TsunamiFlood, "0"));
			Assert.Null(md.SetText(Namekey.QuantiryToBeStored, "0"));
			Assert.Equal("貯蔵量の値を0以上に設定してください。", md.SetText(Namekey.QuantiryToBeStored, "-1").message);
			Assert.Null(md.SetText(Namekey.TsunamiFlowVelocity, "0"));
			Assert.NotNull(md.SetText(Namekey.TsunamiFlowVelocity, "-0.5"));
			// A comma makes an Error; a blank headquarters name and blank gravity are accepted,
			// and blank gravity reads as 9.8.
			Assert.Equal(ErrorMessage.MType.Error, md.SetText(Namekey.FireFightingHeadquartersName, "本部,1").mtype);
			Assert.Null(md.SetText(Namekey.FireFightingHeadquartersName, ""));
			Assert.Null(md.SetText(Namekey.AccelerationDueToGravity, ""));
			Assert.Equal(9.8, md.GetValue(Namekey.AccelerationDueToGravity));
		}

		[Fact]
		public void IsError_ListsBlankInputs_ButNotTheOwnWeightWhileUnknown()
		{
			ManagementData md = new ManagementData();
			string errors = md.IsError().message;
			Assert.Contains("タンク番号の入力欄が空白です。", errors);
			Assert.Contains("自重の入力欄が空白です。", errors);
			Assert.DoesNotContain("消防本部名", errors);
			md.SetText(Namekey.TankPrudenceInput, "False");
			md.SetText(Namekey.TankUnKnown, "True");
			Assert.DoesNotContain("自重", md.IsError().message);
		}

		[Fact]
		public void Results_AreTakenIn_AndKeptByReadAfterAnEdit()
		{
			string path = Path.Combine(Path.GetTempPath(), "tdpt_model.txt");
			// The thirteen inputs in ExchangeFile's order, with no result lines, so AddData fails.
			File.WriteAllLines(path, new[] { "", "", "T-1", "1000", "10", "660", "0.8", "500", "3", "2", "9.8", "1.025", "0.5" });
			ManagementData md = new ManagementData();
			Assert.NotNull(md.AddData(path));
			Assert.NotNull(md.AddData(path + ".missing"));
			// Neither failed load changes the status.
			Assert.Equal(0, md.Status);

			// The results follow TankForce.Lines' order Fr, αh, αv, Fh, Fv, FSR, SSR, R, Wv; e.g.
			// FSR = 4580 / 2447.301 ≈ 1.871.
			File.AppendAllLines(path, new[] { "0.369", "1.068", "1.034", "515.617", "2447.301", "1.871", "2.068", "1066.350", "4580.000" });
			md.SetText(Namekey.TankNumber, "T-1");
			Assert.Null(md.AddData(path));
			Assert.Equal(1, md.Status);
			Assert.Null(md.Save(path));

			//編集中に開いても、読み込んだ結果は次の保存に残る
			ManagementData other = new ManagementData();
			other.SetText(Namekey.TankNumber, "T-2");
			// Read replaces what was typed before it, tank number included, and brings in the
			// status and results.
			Assert.Null(other.Read(path));
			Assert.Equal(1, other.Status);
			Assert.Equal("T-1", other.GetText(Namekey.TankNumber));
			Assert.Contains("<FloatingSafetyRatio>1.871</FloatingSafetyRatio>", other.SaveToString());
		}
	}
}
