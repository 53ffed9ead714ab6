namespace GALREVAN.ProjectManagement.Entities.Enums
{
    /// <summary>
    /// PmBaseEntity.Status casts stored ints straight to this enum. Existing numbers must not
    /// change. An int not listed here keeps its number rather than becoming Undefined.
    /// </summary>
    public enum PmStatusEnums
    {
        Undefined = 0,
        /// <summary>
        /// New numbers can go in the gaps without shifting existing ones.
        /// </summary>
        WaitForApprove = 11, // (IF3) tasks mới tạo ra, chưa triển khai, để chờ duyệt (Kế hoạch, Yêu cầu, Đợt bán hàng). Trạng thái bắt đầu sau khi tạo mới 1 tasks có sử dụng Worflow. Project: Có thể là trạng thái Kế hoạch sau khi khởi tạo, chờ chấp thuận để thực thi. TaskType là Story: _wf=default-wf-task-story_Day1
        Approved = 17, // (IF13)
        WaitForProgress = 32, // (IF13)
        InProgress = 47, // (IF13) task đang tích cực triển khai, hoặc đang chạy dự án (đã kick off, eg: đã bắt đầu handover)
        InTrouble = 50, // (IF13) gặp vấn đề, đang bị trì trệ, eg: không liên lạc được khách hàng, bị vướng ở bước nào đó, eg: Customer không Login được App của hệ thống(IF3), Chưa sắp xếp incruise/Schedule để đi tiếp step sau
        Resolve = 53, // (IF13)
        Done = 57, // (IF13) dự án đã hoàn thành
        Reopen = 67, // (IF13) -Thao tác thay đổi ở bước trước của bước đang yêu cầu sửa lại -> Mở lại quét luồng
        Pending = 73, // (IF13) - task bị dừng do một lý do khác, eg: tạm bị hủy, Cancel By Customer
        DoneAndApproved = 80, // (IF1) Task 100% bởi supervisor -- Sau khi Job hoàn thành, PM reviewed, Review xong, PROJECT có thể chuyển sang sau 2 ngày
        PartialFailed = 93, // (IF3) Thực hiện công việc nhưng chỉ chấp nhận thất bại một phần
        Failed = 99, // (IF13) thực hiện công việc nhưng thất bại
    }
}
