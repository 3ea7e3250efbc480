public partial class MotorInfoModel {

    // 根据编号查找摩托车
    public static MotorInfo QueryMotorInfo(string id) {
		// Scans every group and row in order and returns the first whose Id, turned into text,
		// equals id.
		for (int classIndex = 0; classIndex < MotorInfoData.datas.Length; ++classIndex) {
			for (int itemIndex = 0; itemIndex < MotorInfoData.datas[classIndex].Length; ++itemIndex) {
				if (id.Equals(MotorInfoData.datas[classIndex][itemIndex].Id.ToString())) {
					return MotorInfoData.datas[classIndex][itemIndex];
				}
			}
		}
		// Null when no row matches.
		return null;
    }
}
